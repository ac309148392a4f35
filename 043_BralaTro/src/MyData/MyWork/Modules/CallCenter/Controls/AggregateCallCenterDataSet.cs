using System.Data;
using MyData.GIS;

namespace MyData.MyWork.Modules.CallCenter.Controls
{
    /// <summary>
    /// The assets the call centre's search finds across the asset categories: the category (its
    /// table and label) and the common asset fields each category table has.
    /// </summary>
    public class AggregateCallCenterDataSet : DataSet
    {
        public AggregateCallCenterDataSet()
        {
            DataSetName = "AggregateCallCenterDataSet";
            GenericAssetDataTable = new DataTable("GenericAsset");
            GenericAssetDataTable.Columns.Add("category", typeof(string));
            GenericAssetDataTable.Columns.Add("categorylabel", typeof(string));
            foreach (string field in AggregateGenericAssetInfo.COMMON_FIELD_LIST)
            {
                GenericAssetDataTable.Columns.Add(field, field == AggregateGenericAssetInfo.UNIQUE_ID_FIELD ? typeof(int) : typeof(string));
            }
            Tables.Add(GenericAssetDataTable);
        }

        public DataTable GenericAssetDataTable { get; private set; }
    }
}
