/*
 * Builds an editable working copy of one asset record and groups the category's valuation fields
 * by component for a merge detail view. The constructor checks its inputs, copies the row into a
 * fresh table built from the category metadata, then walks each valuation output to collect its
 * fields, its editor rows other than the main value fields, and a ComponentDataContext bound to
 * the copy. Edits go through UpdateValue, which writes to the copy and recomputes the SPI of the
 * matching component. GetAssetInfo later reads the calculated fields back out of that same copy,
 * while validity and error text come from the component contexts.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using Cysalix.Common.Util;
using DevExpress.XtraVerticalGrid.Rows;
using MyData.Components.AssetMerge.DataContext;
using MyData.Components.AssetMerge.Interfaces;
using MyData.Components.AssetRegister;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Component;
using MyData.Components.Component.GuiComponents;
using MyData.Components.SPICalculator;
using MyData.Components.ValuationPatterns;
using log4net;
using MyData.Metadata;

namespace MyData.Components.AssetMerge.Presenters
{
    public class AssetMergeDetailPresenter : IAssetMergeDetailPresenter
    {
        private readonly IAssetCategoryMetadata _categoryMetadata;
        /// <summary>
        /// Maps each component description to the set of metadata fields found for it.
        /// </summary>
        private Dictionary<string, HashSet<IFieldItem>> _fields;
        /// <summary>
        /// Holds the RV, WDV, daily depreciation and residual value fields of every component;
        /// editor rows for these fields are left out of both calculated field lists.
        /// </summary>
        private List<IFieldItem> _mainFields;
        private readonly SPICalculator.SPICalculator _spiCalculator;
        /// <summary>
        /// Calculated editor rows across all components, one per field name, keeping the first one
        /// met.
        /// </summary>
        private List<BaseRow> _calculatedFields;
        /// <summary>
        /// Calculated editor rows per component description, deduplicated only within each
        /// component.
        /// </summary>
        private Dictionary<string, List<BaseRow>> _componentCalculatedFields;

        public AssetMergeDetailPresenter(IAssetCategoryMetadata categoryMetadata, DataRow fieldsRow)
        {
            if (categoryMetadata == null || categoryMetadata.DataMetadata == null)
            {
                throw new ArgumentException("Invalid asset category.");

            }
            if (fieldsRow == null)
            {
                throw new ArgumentException("Current record not found.");

            }
            _categoryMetadata = categoryMetadata;
            // Edits made through the presenter land in a separate table's row, so the caller's
            // fieldsRow keeps its values.
            FieldsRowView = GetCopyofDataRowView(fieldsRow);

            // Must exist before LoadUnitFields, which adds one context per valuation output;
            // FieldsRowView must be set before that call too, because LoadUnitFields reads values
            // from it.
            ComponentsDataSource = new BindingList<ComponentDataContext>();
             
            // init unit fields
            LoadUnitFields(FieldsRowView.Row);

            _spiCalculator = new SPICalculator.SPICalculator();
        }

        /// <summary>
        /// work around: get a copy the data row selected
        /// </summary>
        private DataRowView GetCopyofDataRowView(DataRow fieldsRow)
        {
            // The new table is shaped by the category's data metadata, and items is sized to its
            // column count, so CopyTo throws if the source row carries more values than this table
            // has columns.
            var tbl = _categoryMetadata.DataMetadata.ToDataTable();
            var row = tbl.NewRow();
            var items = new object[tbl.Columns.Count];
            fieldsRow.ItemArray.CopyTo(items, 0);   // copy value to a copy dataRow
            row.ItemArray = items;
            tbl.Rows.Add(row);                      // add a new copy row
            // Marks the copy as Unchanged, so later edits show as modifications against the copied
            // values rather than as an added row.
            tbl.Rows[0].AcceptChanges();

            // The table holds only the copy, so index 0 is that row.
            return tbl.DefaultView[0];
        }

        private void LoadUnitFields(DataRow row)
        {
            var editRows = new List<EditorRow>();
            _fields = new Dictionary<string, HashSet<IFieldItem>>();
            _mainFields = new List<IFieldItem>();
            _calculatedFields = new List<BaseRow>();
            _componentCalculatedFields = new Dictionary<string, List<BaseRow>>();
            // Looks up each component's eight possible fields by ref name; a name with no matching
            // field is skipped.
            foreach (var component in _categoryMetadata.ValuationOutputs)
            {
                var fields = new HashSet<IFieldItem>();
                var fieldRV = _categoryMetadata.DataMetadata.Fields.FirstOrDefault(f => f.RefName == component.RV);
                if (fieldRV != null)
                {
                    fields.Add(fieldRV);
                    // Only RV, WDV, daily depreciation and residual value go into _mainFields;
                    // unit, URR, SPI and pattern join the component set and keep their editor
                    // rows.
                    _mainFields.Add(fieldRV);
                }
                var fieldWDV = _categoryMetadata.DataMetadata.Fields.FirstOrDefault(f => f.RefName == component.WDV);
                if (fieldWDV != null)
                {
                    fields.Add(fieldWDV);
                    _mainFields.Add(fieldWDV);
                }
                var fieldDailyDepreciation = _categoryMetadata.DataMetadata.Fields.FirstOrDefault(f => f.RefName == component.DailyDepreciation);
                if (fieldDailyDepreciation != null)
                {
                    fields.Add(fieldDailyDepreciation);
                    _mainFields.Add(fieldDailyDepreciation);
                }
                var fieldResidualValue = _categoryMetadata.DataMetadata.Fields.FirstOrDefault(f => f.RefName == component.ResidualValue);
                if (fieldResidualValue != null)
                {
                    fields.Add(fieldResidualValue);
                    _mainFields.Add(fieldResidualValue);
                }
                var fieldUnit = _categoryMetadata.DataMetadata.Fields.FirstOrDefault(f => f.RefName == component.Unit);
                if (fieldUnit != null)
                {
                    fields.Add(fieldUnit);
                   
                }
                var fieldURR = _categoryMetadata.DataMetadata.Fields.FirstOrDefault(f => f.RefName == component.URR);
                if (fieldURR != null)
                {
                    fields.Add(fieldURR);

                }
                var fieldSpi = _categoryMetadata.DataMetadata.Fields.FirstOrDefault(f => f.RefName == component.Spi);
                if (fieldSpi != null)
                {
                    fields.Add(fieldSpi);

                }
                var fieldPattern = _categoryMetadata.DataMetadata.Fields.FirstOrDefault(f => f.RefName == component.Pattern);
                if (fieldPattern != null)
                {
                    fields.Add(fieldPattern);

                }
                // Dictionary.Add throws ArgumentException if two valuation outputs share a
                // description.
                _fields.Add(component.Description, fields);
                // A field can yield several editor rows; rows whose field name matches a main
                // field of any component already processed are dropped, so an RV row is excluded
                // while a unit row stays.
                var editorRows = fields.SelectMany(
                                    field => _categoryMetadata.GetAllEditorRows(field, true, row),
                                    (field, editRow) => new { field, editRow })
                                    .Where(a => !IsMainField(a.editRow.Properties.FieldName))
                                    .Select(a => a.editRow)
                                    .ToList();

                var calculatedFields = new List<BaseRow>();
                // remove repeated field
                foreach (var editorRow in editorRows)
                {
                    // Linear scan that keeps the first row for each field name within this
                    // component.
                    if (calculatedFields.All(r => r.Properties.FieldName != editorRow.Properties.FieldName))
                    {
                        calculatedFields.Add(editorRow);
                    }
                }
                _componentCalculatedFields.Add(component.Description, calculatedFields);
                // Deduplicates across components: if two components yield rows for the same field,
                // only the first component's row reaches editRows.
                foreach (var editorRow in editorRows)
                {
                    if (editRows.All(r => r.Properties.FieldName != editorRow.Properties.FieldName))
                    {
                        editRows.Add(editorRow);
                    }
                }
                // init component row of single component ( in mult-component UI  )
                double rv = DataSetHelper.GetPropertyValue<double>(FieldsRowView.Row, component.RV);
                double wdv = DataSetHelper.GetPropertyValue<double>(FieldsRowView.Row, component.WDV);
                double dailyDepreciation = DataSetHelper.GetPropertyValue<double>(FieldsRowView.Row, component.DailyDepreciation);
                double residualValue = DataSetHelper.GetPropertyValue<double>(FieldsRowView.Row, component.ResidualValue);
                ComponentsDataSource.Add(new ComponentDataContext(component, rv, wdv, dailyDepreciation, residualValue, FieldsRowView));
            }
            _calculatedFields.AddRange(editRows);
        }
      

        public string GetPatternValue(string spifieldName)
        {
            // Finds UI controls matching the SPI field name, skipping labels, and returns the
            // copy's value in the first match's DependRefName column; an empty string comes back
            // when none match.
            var component =_categoryMetadata.UIMetadata.Search(spifieldName).FirstOrDefault(
                c => c.ComponentTag != LabelGuiControl.XmlTag);
            if (component == null)
            {
                return string.Empty;
            }
            return DataSetHelper.GetPropertyValue<string>(FieldsRowView.Row, component.DependRefName);
        }

        private bool IsMainField(string fieldName)
        {
            return _mainFields.Any(fieldItem => fieldItem.RefName == fieldName);
        }

        public IOrderedEnumerable<BaseRow> CalculatedFields
        {
            // Sorted by caption on each read.
            get { return _calculatedFields.OrderBy(r => r.Properties.Caption); }
        }

        public IOrderedEnumerable<BaseRow> GetComponentCalculatedFields(string componentName)
        {
            // First throws InvalidOperationException when componentName is not a component
            // description.
            return
                _componentCalculatedFields.First(c => c.Key == componentName).Value.OrderBy(
                    r => r.Properties.Caption);
        }

        public AssetMergeInfo GetAssetInfo()
        {
            var assetMergeInfo = new AssetMergeInfo();
            var assetMergeInfoKeyValuePairs = new Dictionary<string, object>();
            // Only fields that have a column in the copy's table are collected, and a repeated
            // field name keeps its first value.
            foreach (var calculatedField in _calculatedFields)
            {
                if (FieldsRowView.DataView.Table.Columns.Contains(calculatedField.Properties.FieldName))
                {
                    if (!assetMergeInfoKeyValuePairs.ContainsKey(calculatedField.Properties.FieldName))
                    {
                        assetMergeInfoKeyValuePairs.Add(calculatedField.Properties.FieldName, FieldsRowView.Row[calculatedField.Properties.FieldName]);
                    }
                }
            }
            // Throws if any collected key is not a ref name in the data metadata.
            if (!IsValidAssetMergeInfoKeyValuePairs(assetMergeInfoKeyValuePairs))
            {
                throw new Exception("contains invalid field(s)");
            }
            assetMergeInfo.AssetMergeInfoKeyValuePairs = assetMergeInfoKeyValuePairs;
            return assetMergeInfo;
        }

        public bool IsValidAssetMergeInfoKeyValuePairs(Dictionary<string, object> assetMergeInfoKeyValuePairs)
        {
            var errorCounts = 0;

            // The projection is re-evaluated for each key checked, and each unknown key is logged
            // before the count is tested.
            var fieldNameList = _categoryMetadata.DataMetadata.Fields.Select(f => f.RefName);
            foreach (var key in assetMergeInfoKeyValuePairs.Keys)
            {

                if (!fieldNameList.Contains(key))
                {
                    LogManager.GetLogger(typeof(AssetMergeDetailPresenter)).Error(string.Format("Metadata does not contain {0}.", key));
                    errorCounts++;
                }
            }

            return errorCounts == 0;
        }

        public DataRowView FieldsRowView { get; set; }
        /// <summary>
        /// Returns false and leaves the row untouched, with no SPI recalculation, when the column
        /// does not exist.
        /// </summary>
        public bool UpdateValue(string fieldName, object value)
        {
            if (FieldsRowView.Row.Table.Columns.Contains(fieldName))
            {
                FieldsRowView.Row[fieldName] = value;
                // Runs after the write so the SPI is computed from the new value.
                CalcSpi(fieldName);
                return true;
            }
           
            return false;
        }

        public BindingList<ComponentDataContext> ComponentsDataSource { get; set; }

        public bool IsValid
        {
            get
            {
                // An empty component list counts as valid.
                if (ComponentsDataSource.Any())
                {
                    return ComponentsDataSource.All(c => c.IsValid);
                }
                return true;
            }
        }

        public string[] Errors
        {
            get
            {
                var errorInfo = new List<string>();
                foreach (var componentDataContext in ComponentsDataSource)
                {
                    errorInfo.AddRange(componentDataContext.ErrorMessages);
                }
                return errorInfo.ToArray();
            }
        }

        private void CalcSpi(string fieldName)
        {
            ValuationComponentDescriptor valuationOutput = null;
            // Matches by substring: a field name containing a component's prefix selects it, and
            // when several prefixes match, the last in ValuationOutputs order wins; for example,
            // with prefixes "A" then "AB", field "AB_RV" selects "AB".
            foreach (var output in _categoryMetadata.ValuationOutputs.Where(valuationOutput1 => fieldName.Contains(valuationOutput1.Prefix)))
            {
                valuationOutput = output;
            }

            if (valuationOutput == null)  return;

            try
            {
                // The pattern is looked up by the name stored in this component's pattern column.
                var valuationPattern = ValuationPatternManager.Manager.GetValuationPattern(Convert.ToString(FieldsRowView.Row[valuationOutput.Pattern]));

                var rv = Convert.ToDouble(FieldsRowView.Row[valuationOutput.RV]);
                var wdv = Convert.ToDouble(FieldsRowView.Row[valuationOutput.WDV]);
                var residualPercentage = Convert.ToDouble(FieldsRowView.Row[valuationOutput.ResidualPercentage]);
                FieldsRowView.Row[valuationOutput.Spi] =_spiCalculator.CalculateSPI(rv, wdv, valuationPattern, residualPercentage);
                // Clears any error left by an earlier failed calculation.
                FieldsRowView.Row.RowError = string.Empty;
            }
            catch (Exception e)
            {
                // On failure the message is kept as the RowError and the SPI column keeps its
                // previous value.
                FieldsRowView.Row.RowError = e.Message;
            }
          
        }
    }
}
