namespace MyData.Data.Infos
{
    /// <summary>
    /// The table of the WaterTreatmentSystems category, its archive, and the columns the admin patches name.
    /// </summary>
    public static class WaterTreatmentSystemsInfo
    {
        public const string ClassName = "WaterTreatmentSystems";
        public const string ArchivedClassName = ClassName + "_archived";
    }
}
