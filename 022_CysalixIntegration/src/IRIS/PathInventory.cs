/*
 * Describes one path inventory record written as a pipe-delimited line: the local government
 * number, a path type code, then four lengths and four areas. Every integer field goes through
 * IntegerConverter, which keeps only the lowest digits that fit its width.
 */
using FileHelpers;

namespace Cysalix.Integration.IRIS
{
    /// <summary>
    /// An class represent the Path Inventory Node record in IRIS file format
    /// </summary>
    [DelimitedRecord("|")]
    public class PathInventory : IrisNode
    {
        [FieldConverter(typeof(IntegerConverter), 3)]
        public int LgNo;

        /// <summary>
        /// When writing, PathTypeConverter trims and upper-cases the value and maps either the name
        /// or the code to a two-letter code. Any value it does not match, including an empty
        /// string, is written as "UN".
        /// </summary>
        [FieldTrim(TrimMode.Both)]
        [FieldConverter(typeof(PathTypeConverter))]
        public string PathType;

        /// <summary>
        /// IntegerConverter with width 7 writes the value modulo 10^7 using the format "######0",
        /// so 12345678 is written as "2345678" and 0 as "0".
        /// </summary>
        [FieldConverter(typeof(IntegerConverter), 7)]
        public int LgthPopRoad;

        [FieldConverter(typeof(IntegerConverter), 7)]
        public int LgthPopOther;

        [FieldConverter(typeof(IntegerConverter), 7)]
        public int LgthDupRoad;

        [FieldConverter(typeof(IntegerConverter), 7)]
        public int LgthDupOther;

        /// <summary>
        /// The area fields use width 8, so 123456789 is written as "23456789".
        /// </summary>
        [FieldConverter(typeof(IntegerConverter), 8)]
        public int AreaPopRoad;

        [FieldConverter(typeof(IntegerConverter), 8)]
        public int AreaPopOther;

        [FieldConverter(typeof(IntegerConverter), 8)]
        public int AreaDupRoad;

        [FieldConverter(typeof(IntegerConverter), 8)]
        public int AreaDupOther;

        public PathInventory() { }

        public PathInventory(int lgNo,
                             string pathType,
                             int lgthPopRoad,
                             int lgthPopOther,
                             int lgthDupRoad,
                             int lgthDupOther,
                             int areaPopRoad,
                             int areaPopOther,
                             int areaDupRoad,
                             int areaDupOther)
        {
            LgNo = lgNo;
            PathType = pathType;
            LgthPopRoad = lgthPopRoad;
            LgthPopOther = lgthPopOther;
            LgthDupRoad = lgthDupRoad;
            LgthDupOther = lgthDupOther;
            AreaPopRoad = areaPopRoad;
            AreaPopOther = areaPopOther;
            AreaDupRoad = areaDupRoad;
            AreaDupOther = areaDupOther;
        }
    }
}
