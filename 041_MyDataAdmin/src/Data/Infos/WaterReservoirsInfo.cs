namespace MyData.Data.Infos
{
    /// <summary>
    /// The table of the WaterReservoirs category, its archive, and the columns the admin patches name.
    /// </summary>
    public static class WaterReservoirsInfo
    {
        public const string ClassName = "WaterReservoirs";
        public const string ArchivedClassName = ClassName + "_archived";
    }
}
