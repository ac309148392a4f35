/*
 * Prepares one asset's split details for editing. The constructor builds one
 * ComponentRVDataContext per valuation output, collects the editor rows for their unit fields, and
 * then writes the dimension values into the shared DataRowView. After construction, changes to the
 * component list or calls to UpdateValue re-run a cross-component check. That check requires every
 * component with a nonzero original unit to have the same percentage when rounded to two decimals,
 * and pushes the result into each such component. IsValid, TotalPercentage and Errors read the
 * outcome.
 */
using System;
using System.Linq;
using MyData.Components.AssetRegister.Data.Metadata;
using DataRow = System.Data.DataRow;
using MyData.Components.AssetSplit.DataContext;
using MyData.Components.AssetSplit.Interface;
using System.Collections.Generic;
using DataRowView = System.Data.DataRowView;
using DevExpress.XtraVerticalGrid.Rows;


namespace MyData.Components.AssetSplit.Presenters
{
    public class AssetSplitDetailPresenter : IAssetSplitDetailPresenter
    {


        public AssetSplitDetailPresenter(IAssetCategoryMetadata categoryMetadata, DataRowView fieldsRowView, Dictionary<string,double> dimensionKeyValuePairs)
        {
            // Must be set before loadUnitFields, which reads unit values from FieldsRowView.Row.
            FieldsRowView = fieldsRowView;
            ComponentsDataSource = new System.ComponentModel.BindingList<ComponentRVDataContext>();

            // Unit values are captured here before the dimension values below are written, so each
            // component's unitVal reflects the row as it was passed in.
            loadUnitFields(categoryMetadata);

            if (dimensionKeyValuePairs != null && dimensionKeyValuePairs.Any())
            {
                foreach (var keyValuePair in dimensionKeyValuePairs)
                {
                    // Each dimension key is used as a column name on the row view.
                    fieldsRowView[keyValuePair.Key] = keyValuePair.Value;
                }
            }
            // Subscribed only after loading, so the Add calls made during loadUnitFields do not
            // trigger validation.
            ComponentsDataSource.ListChanged += new System.ComponentModel.ListChangedEventHandler(ComponentsDataSource_ListChanged);
        }

        void ComponentsDataSource_ListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            updateColumnValidataions();
        }

        private void updateColumnValidataions()
        {
            var percentageHasError = false;
            // Components whose original unit value is 0 are skipped, and their existing column
            // errors are left unchanged.
            IEnumerable<ComponentRVDataContext> validComponents = ComponentsDataSource.Where(c => c.UnitValue_Original != 0.0);
            // Compares each component to the first after rounding to two decimals: 33.333 and
            // 33.334 both become 33.33 and match, while 33.33 and 33.34 do not.
            if (validComponents.Any(c => Math.Round(c.Percentage, 2) != Math.Round(validComponents.First().Percentage, 2)))
            {
                percentageHasError = true;
            }

            foreach (var item in validComponents )
            {
                (item as IColumnValidation).ColumnErrors = percentageHasError
                    ? new[] { new ColumnValidataionError() { ColumnName = "Percentage", ErrorMessage = "All component percentages should be equal" } }
                    : new ColumnValidataionError[] { };
            }
            
        }

        private void loadUnitFields(IAssetCategoryMetadata categoryMetadata)
        {
            var assetValuationMetadataFields = new HashSet<MyData.Metadata.IFieldItem>();
            var editorRows = new List<DevExpress.XtraVerticalGrid.Rows.EditorRow>();
            foreach (var component in categoryMetadata.ValuationOutputs)
            {
                // The unit field is looked up by the output's Unit reference; if that is not
                // found, the URR reference is used instead.
                MyData.Metadata.IFieldItem unitFieldMetadata =
                    categoryMetadata.DataMetadata.Fields.FirstOrDefault(f => f.RefName == component.Unit);

                DevExpress.XtraVerticalGrid.Rows.EditorRow[] unitEditorRows = null;
                if (unitFieldMetadata == null)
                {
                    unitFieldMetadata = categoryMetadata.DataMetadata.Fields.FirstOrDefault(f => f.RefName == component.URR);
                    assetValuationMetadataFields.Add(unitFieldMetadata);
                    unitEditorRows = MyData.Components.Component.FieldItemGuiHelper.GetAllEditorRows(categoryMetadata, unitFieldMetadata, false, null);
                }
                else
                {
                    assetValuationMetadataFields.Add(unitFieldMetadata);
                    unitEditorRows = MyData.Components.Component.FieldItemGuiHelper.GetAllEditorRows(categoryMetadata, unitFieldMetadata, false, null);
                }

                foreach (EditorRow editorRow in unitEditorRows)
                {
                    // Keeps only the first editor row for each field name, so outputs that share a
                    // unit field add it once.
                    if (editorRows.All(r => r.Properties.FieldName != editorRow.Properties.FieldName))
                    {
                        editorRows.Add(editorRow);
                    }
                }


                var rvFieldMetadata = categoryMetadata.DataMetadata.Fields.FirstOrDefault(f => f.RefName == component.RV);
                // Reads the component's starting unit value from the row, using the chosen unit
                // field's RefName as the column name.
                var unitVal = Cysalix.Common.Util.DataSetHelper.GetPropertyValue<double>(FieldsRowView.Row, unitFieldMetadata.RefName);
                ComponentsDataSource.Add(new ComponentRVDataContext(FieldsRowView, rvFieldMetadata.RefName, unitFieldMetadata.RefName, rvFieldMetadata.Description, unitVal));
            }
            // Stored in first-seen order; CalculatedFieldNames derives from this array.
            CalculatedFields = editorRows.ToArray();
        }

        #region Properties

        

        public BaseRow[] CalculatedFields { get; set; }
        public string[] CalculatedFieldNames
        {
            get
            {
                if (CalculatedFields != null && CalculatedFields.Any())
                {
                    return CalculatedFields.Select(f => f.Properties.FieldName).ToArray();
                }
                // Returns an empty array rather than null when no rows are held.
                return new string[] { };
            }
        }
        

        public DataRowView FieldsRowView { get; set; }
        public bool UpdateValue( string fieldName, object value)
        {
            // Returns false and changes nothing if the column does not exist.
            if ( !FieldsRowView.Row.Table.Columns.Contains(fieldName)) return false;
            FieldsRowView.Row[fieldName] = value;
            // Re-validates directly, because the write goes to the row and not through the
            // component list.
            updateColumnValidataions();
            return true;
        }

        public System.ComponentModel.BindingList<ComponentRVDataContext> ComponentsDataSource { get; set; }

        public bool IsValid 
        {
            get
            {
                // No components counts as valid; TotalPercentage then reports 0.
                if (!ComponentsDataSource.Any()) return true;
                // Every component must first pass its own IsValid; then the same two-decimal
                // equality rule used in updateColumnValidataions applies.
                if ( !ComponentsDataSource.All(c => c.IsValid)) return false;
                IEnumerable<ComponentRVDataContext> validComponents = ComponentsDataSource.Where(c => c.UnitValue_Original != 0.0);
                return !validComponents.Any(c => Math.Round(c.Percentage, 2) != Math.Round(validComponents.First().Percentage, 2));
            }
        }

        public double TotalPercentage
        {
            get
            {
                if ( !IsValid ) return 0.0;
                IEnumerable<ComponentRVDataContext> allComponents = ComponentsDataSource.Where(c => c.UnitValue_Original != 0.0);
                // All included percentages agree to two decimals, so the first one, unrounded,
                // stands for the total; with no nonzero-unit components the result is 0.
                return allComponents.Any() ? allComponents.First().Percentage : 0.0;
            }
        }

        public string[] Errors
        {
            get
            {
                var errorList = new List<string>();
                foreach (ComponentRVDataContext lineItemDataContext in ComponentsDataSource)
                {
                    // Flattens every component's messages in list order.
                    errorList.AddRange(lineItemDataContext.ErrorMessages);
                }
                return errorList.ToArray();
            }
        }



        #endregion
    }
}
