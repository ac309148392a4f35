/*
 * Kinds of XML resource; each Description attribute supplies a readable label for its value.
 */
using System.ComponentModel;

namespace MyData.Resource
{
    public enum XmlType
    {
        [Description("Database")]
        Database,
        [Description("View")]
        View,
        [Description("Report Database")]
        ReportDatabase,
        [Description("Asset Index")]
        AssetIndex,
    }
}
