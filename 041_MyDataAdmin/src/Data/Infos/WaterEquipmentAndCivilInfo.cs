namespace MyData.Data.Infos
{
    /// <summary>
    /// The table of the WaterEquipmentAndCivil category, its archive, and the columns the admin patches name.
    /// </summary>
    public static class WaterEquipmentAndCivilInfo
    {
        public const string ClassName = "WaterEquipmentAndCivil";
        public const string ArchivedClassName = ClassName + "_archived";
    }
}
