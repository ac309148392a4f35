using System;
using System.Data;

namespace MyData.Components.AssetImpair.Data
{
    /// <summary>
    /// The impairment records of every asset (the Impairments table of System.Impairments.xml):
    /// which asset of which category was impaired, and when the impairment was written.
    /// </summary>
    public class AssetImpairmentDataSet : DataSet
    {
        public AssetImpairmentDataSet()
        {
            DataSetName = "AssetImpairmentDataSet";
            Impairments = new DataTable("Impairments");
            Impairments.Columns.Add("uniqueID", typeof(int));
            Impairments.Columns.Add("assetUniqueID", typeof(int));
            Impairments.Columns.Add("categoryIdentifierName", typeof(string));
            Impairments.Columns.Add("_operationalTimestamp", typeof(DateTime));
            Impairments.PrimaryKey = new[] { Impairments.Columns["uniqueID"] };
            Tables.Add(Impairments);
        }

        public DataTable Impairments { get; private set; }
    }
}
