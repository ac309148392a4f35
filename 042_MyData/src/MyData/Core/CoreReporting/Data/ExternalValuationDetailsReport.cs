/*
 * Turns one asset data row into a flat, read-only record of external valuation figures for a
 * single valuation component. The constructor reads thirteen columns, nine as strings and four as
 * doubles, and every setter is private, so the values are fixed once the object is built. Each
 * column name is the component's prefix followed by a fixed suffix, so the same row can yield
 * different records for different components.
 */
using System.Data;
using Cysalix.Common.Util;
using MyData.Components.AssetRegister;

namespace MyData.Core.CoreReporting.Data
{
    public class ExternalValuationDetailsReport
    {
        public string FACategory { get; private set; }
        public string FAValRecordID { get; private set; }
        public string FAComponentID { get; private set; }
        public string FAValComponentName { get; private set; }
        public string FACompName { get; private set; }
        public string FAValCompType { get; private set; }
        public string FAExtValPattern { get; private set; }
        public string FAExtValPatternIndex { get; private set; }
        public string FAExtOCI { get; private set; }
        public double FAExtUL { get; private set; }
        public double FAExtURR { get; private set; }
        public double FAExtRV { get; private set; }
        public double FAExtWDV { get; private set; }


        /// <summary>
        /// Column names are built by plain concatenation: for a component whose Prefix is "A_", the
        /// first read targets the column "A_FACategory". A null component throws
        /// NullReferenceException on the first Prefix access, before any property is set.
        /// </summary>
        public ExternalValuationDetailsReport(DataRow assetRow,
                              ValuationComponentDescriptor component)
        {           
            FACategory = DataSetHelper.GetPropertyValue<string>(assetRow, component.Prefix + "FACategory");
            FAValRecordID = DataSetHelper.GetPropertyValue<string>(assetRow, component.Prefix + "FAValRecordID");
            FAComponentID = DataSetHelper.GetPropertyValue<string>(assetRow, component.Prefix + "FAComponentID");
            FAValComponentName = DataSetHelper.GetPropertyValue<string>(assetRow, component.Prefix + "FAValComponentName");
            FACompName = DataSetHelper.GetPropertyValue<string>(assetRow, component.Prefix + "FACompName");
            FAValCompType = DataSetHelper.GetPropertyValue<string>(assetRow, component.Prefix + "FAValCompType");
            FAExtValPattern = DataSetHelper.GetPropertyValue<string>(assetRow, component.Prefix + "FAExtValPattern");
            FAExtValPatternIndex = DataSetHelper.GetPropertyValue<string>(assetRow, component.Prefix + "FAExtValPatternIndex");
            FAExtOCI = DataSetHelper.GetPropertyValue<string>(assetRow, component.Prefix + "FAExtOCI");
            // The last four columns are read as double. How a missing or DBNull cell is converted
            // is left to DataSetHelper.GetPropertyValue.
            FAExtUL = DataSetHelper.GetPropertyValue<double>(assetRow, component.Prefix + "FAExtUL");
            FAExtURR = DataSetHelper.GetPropertyValue<double>(assetRow, component.Prefix + "FAExtURR");
            FAExtRV = DataSetHelper.GetPropertyValue<double>(assetRow, component.Prefix + "FAExtRV");
            FAExtWDV = DataSetHelper.GetPropertyValue<double>(assetRow, component.Prefix + "FAExtWDV");
        }
    }
}
