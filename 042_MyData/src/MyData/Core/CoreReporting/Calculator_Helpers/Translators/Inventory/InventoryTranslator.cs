/*
 * Adds one inventory report row for an asset, combining asset details and extra details with the
 * total RV from the asset's last archive row and with measure figures. The measure column that
 * applies to the asset's category comes from a MeasureData.xml resource embedded beside this type;
 * it is deserialized once and cached in a static field shared by all instances. The matching entry
 * drives a CalculatedMeasureData built from the asset row, whose quantity, area and length go into
 * the row. When no entry matches, those three are zero.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using Cysalix.Common.Util;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Core.CoreReporting.Calculator_Helpers.Interfaces;
using MyData.Core.CoreReporting.Data;
using System.Data;
using MyData.Components.AssetRegister;
using MyData.Components.Component;

namespace MyData.Core.CoreReporting.Calculator_Helpers.Translators.Inventory
{
    public class InventoryTranslator : ITranslator
    {
        private readonly InventoryReportDataSet _dataSet;
        private readonly IAssetCategoryMetadata _assetCategoryMetadata;
        private readonly FinancialReportsAsset _asset;
        private readonly DataRow _lastArchiveRow;
        /// <summary>
        /// Created once for the type and reused; it reads a List&lt;MeasureData&gt; under a
        /// MeasureDetails root element.
        /// </summary>
        private static readonly XmlSerializer MeasureDataSerializer =
            new XmlSerializer(typeof(List<MeasureData>), new XmlRootAttribute("MeasureDetails"));
        /// <summary>
        /// Shared by every instance; it stays null until the first Translate loads and deserializes
        /// the resource.
        /// </summary>
        private static List<MeasureData> _cachedMeasureData;

        public InventoryTranslator(InventoryReportDataSet dataSet,
                                   IAssetCategoryMetadata assetCategoryMetadata, FinancialReportsAsset asset, DataRow lastArchiveRow)
        {
            if (dataSet == null)
            {
                throw new ArgumentNullException("dataSet");
            }
            _dataSet = dataSet;
            _assetCategoryMetadata = assetCategoryMetadata;
            _asset = asset;
            _lastArchiveRow = lastArchiveRow;
        }

        public void Translate()
        {
            var extraRowData = _asset.GetAssetExtraDataForDetailsReport();

            // Reads the totalRV column of the archive row passed in, so that row must contain that
            // column.
            var rv = DataSetHelper.GetPropertyValue<Double>(_lastArchiveRow, "totalRV");

            var measureData = _cachedMeasureData;
            if (measureData == null)
            {
                var textReader = new StringReader(GetXmlFile("MeasureData.xml"));

                measureData = (List<MeasureData>)MeasureDataSerializer.Deserialize(textReader);
                _cachedMeasureData = measureData;
            }
            CalculatedMeasureData calculatedMeasureData = null;

            // The loop has no break: when several entries share the category, the last one decides
            // the measure column and type.
            foreach (var knownMeasureData in measureData)
            {
                if (knownMeasureData.Category == _assetCategoryMetadata.Identifier)
                {
                    calculatedMeasureData = new CalculatedMeasureData(
                        _asset.AssetRow, knownMeasureData.ColumnName,
                        knownMeasureData.MeasureType, knownMeasureData.Category);
                }
            }

            _dataSet.Inventory.AddInventoryRow(_assetCategoryMetadata.UIMetadata.DisplayName, _asset.AssetID,
                                           _asset.AssetName,
                                           _asset.Zone, _asset.AssetClass, _asset.AssetSubClass, _asset.AssetType,
                                           _asset.AssetSubType, _asset.FinancialClass, _asset.FinancialSubClass,
                                           _asset.ProjectCode, extraRowData.RoadName, extraRowData.RoadType,
                                           extraRowData.Locality,
                                           extraRowData.Suburb, extraRowData.Location, extraRowData.Comment,
                                           extraRowData.SegmentName,
                                           calculatedMeasureData == null ? 0 : calculatedMeasureData.Quantity,
                                           calculatedMeasureData == null ? 0 : calculatedMeasureData.Area,
                                           calculatedMeasureData == null ? 0 : calculatedMeasureData.Length,
                                           rv,
                                           extraRowData.OCI);
        }

        private string GetXmlFile(string filename)
        {
            var type = typeof(InventoryTranslator);
            string rootNamespace = type.Namespace;
           
            // The resource name is the namespace plus the file name, for example
            // MyData.Core.CoreReporting.Calculator_Helpers.Translators.Inventory.MeasureData.xml,
            // looked up in the assembly of the runtime type.
            using (Stream stream = GetType().Assembly.GetManifestResourceStream(rootNamespace + "." + filename))
            {
                // A missing resource returns null here rather than throwing.
                if (stream == null)
                {
                    return null;
                }

                using (var reader = new StreamReader(stream))
                {
                    return reader.ReadToEnd();
                }
            }
        }
    }
}
