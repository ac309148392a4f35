using FileHelpers;

namespace Cysalix.Integration.IRIS
{
    /// <summary>
    /// An class represent the Database C record in IRIS file format
    /// </summary>
    [DelimitedRecord("|")]
    public class Database : IrisNode
    {
        /// <summary>
        /// Columns are written in field declaration order. LgNo above 999 keeps only its last three
        /// digits, e.g. 1234 is written as 234.
        /// </summary>
        [FieldConverter(typeof(IntegerConverter), 3)]
        public int LgNo;

        [FieldConverter(typeof(IntegerConverter), 2)]
        public int MapZone;

        /// <summary>
        /// FileHelpers needs the parameterless constructor to create records.
        /// </summary>
        public Database() { }

        /// <summary>
        /// The basic constructor for the Database
        /// </summary>
        /// <param name="lgNo">The local government id, scale from 0 to 100</param>
        /// <param name="mapZone">If spatial data exist, specify the map zone</param>
        public Database(int lgNo, int mapZone)
        {
            LgNo = lgNo;
            MapZone = mapZone;
        }
    }
}
