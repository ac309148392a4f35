namespace MyData.Components.Services.SSASReporting.Implementation
{
    /// <summary>
    /// The names the reporting cube is installed and read under: the cube, the version its
    /// database's description must carry, and the report database table its data is loaded into
    /// (AFRData, the table the admin utility looks for and patches).
    /// </summary>
    public static class SSASServiceConstants
    {
        public const string BASE_CUBE_NAME = "MyData";

        public const string EXPECTED_SSAS_DB_VERSION = "1.0";

        public const string REPORT_DATA_TABLE = "AFRData";
    }
}
