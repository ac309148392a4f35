namespace MyData.Data.Infos
{
    /// <summary>
    /// The table of the WaterTreatFacility category, its archive, and the columns the admin patches name.
    /// </summary>
    public static class WaterTreatFacilityInfo
    {
        public const string ClassName = "WaterTreatFacility";
        public const string ArchivedClassName = ClassName + "_archived";
    }
}
