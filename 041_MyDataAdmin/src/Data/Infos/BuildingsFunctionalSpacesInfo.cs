namespace MyData.Data.Infos
{
    /// <summary>
    /// The table of the BuildingsFunctionalSpaces category, its archive, and the columns the admin patches name.
    /// </summary>
    public static class BuildingsFunctionalSpacesInfo
    {
        public const string ClassName = "BuildingsFunctionalSpaces";
        public const string ArchivedClassName = ClassName + "_archived";
    }
}
