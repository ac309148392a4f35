/*
 * Builds DevExpress vertical-grid editor rows for a metadata field and, when the field is
 * calculated, for the fields its calculation reads. GetAllEditorRows decides whether the field
 * itself gets a row, applies the read-only rules, then recurses through the calculation's
 * parameters. getEditorRow picks the editor from the field's type, its combo box and SPI flags,
 * and the non-label UI component registered under the field's reference name.
 */
using System.Collections.Generic;
using System.Linq;
using Cysalix.Common.Util;
using Cysalix.Controls.NumericTextBox;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraVerticalGrid.Rows;
using MyData.Components.AssetRegister;
using MyData.Components.Component.GuiComponents;
using MyData.Components.MDComboBoxNS;
using MyData.Components.SPI;
using MyData.Components.ValuationPatterns;
using MyData.Components.ValuationPatterns.Selector;
using MyData.Metadata;
using System.Data;
using System;

namespace MyData.Components.Component
{
    public static class FieldItemGuiHelper
    {
        #region Methods

        /// <summary>
        /// Rows are not de-duplicated, so a field reached through two parameters yields two rows.
        /// Recursive calls pass no DataRow, so only the top-level field's SPI editor can read its
        /// pattern from a row.
        /// </summary>
        public static EditorRow[] GetAllEditorRows(this IMetadata metadata, IFieldItem fieldItem, bool showCalculatedFields = false, DataRow row = null)
        {
            List<EditorRow> editorRows = new List<EditorRow>();

            ICalculation calculation = metadata.DataMetadata.GetCalculation(fieldItem.RefName);

            // Calculated fields get their own row only when showCalculatedFields is true. For
            // Total calculated from A and B, false returns rows for A and B, and true returns
            // Total, A and B.
            if (showCalculatedFields || calculation == null)
            {
                EditorRow row1 = getEditorRow(fieldItem, metadata, row);

                if (row1 == null)
                {
                    // A field whose type has no editor makes the whole call return null, which
                    // also drops the rows of its parameters.
                    return null;
                }

                if (fieldItem.IsReadOnly)
                {
                    // A read-only calculated field stays enabled but cannot be edited. Any other
                    // read-only field is disabled outright.
                    if (metadata.DataMetadata.GetCalculation(fieldItem.RefName) != null)
                    {
                        row1.Properties.ReadOnly = true;
                    }
                    else
                    {
                        row1.Enabled = false;
                    }
                }

                editorRows.Add(row1);
            }

            // Parameters are expanded whether or not the field itself received a row.
            if (calculation != null)
            {
                Dictionary<string, bool> parameters = calculation.GetParameters();


                // Only the parameter names are used; the bool values are ignored.
                if (parameters != null)
                {
                    foreach (string key in parameters.Keys)
                    {
                        IFieldItem parentFieldItem = metadata.DataMetadata.GetFieldItem(key);
                        // Internal parameters get no row and are not followed further.
                        if (parentFieldItem != null && !parentFieldItem.IsInternal)
                        {

                            // A null or empty result for one parameter is skipped rather than
                            // aborting the parent field.
                            EditorRow[] childRows = GetAllEditorRows(metadata, parentFieldItem, showCalculatedFields);
                            if (childRows != null && childRows.Any())
                            {
                                editorRows.AddRange(childRows);
                            }
                        }
                    }
                }
            }
            return editorRows.ToArray();
        }

        private static EditorRow getEditorRow(IFieldItem fieldItem, IMetadata metadata, DataRow row)
        {
            #region Components binding

            // Takes the first non-label UI component for the field; the result may be null.
            GuiComponent uiComponent = metadata.UIMetadata.Search(fieldItem.RefName)
                .FirstOrDefault(c => c.ComponentTag != LabelGuiControl.XmlTag);

            #endregion

            EditorRow editorRow = new EditorRow(fieldItem.RefName);
            editorRow.Properties.Caption = fieldItem.Description;
            editorRow.Properties.ToolTip = fieldItem.HelpString;
            editorRow.Properties.UnboundType = DevExpress.Data.UnboundColumnType.Bound;

            if (fieldItem.FieldType == typeof(string))
            {
                // The combo box check comes before the pattern selector check, and the combo box
                // only accepts values from its collection.
                if (fieldItem.IsComboBoxField)
                {
                    RepositoryItemMDComboBox comboBoxItem = new RepositoryItemMDComboBox();
                    comboBoxItem.CollectionIdentifier = fieldItem.ComboBoxCollectionIdentifier;
                    comboBoxItem.IsEditable = false;
                    editorRow.Properties.RowEdit = comboBoxItem;
                }
                else if (uiComponent != null && uiComponent.ComponentTag.Equals(ValuationPatternSelectorGuiControl.XmlTag))
                {
                    RepositoryItemValuationPatternSelector pattSelect = new RepositoryItemValuationPatternSelector();
                    // The selector lists the pattern codes held by the valuation pattern manager,
                    // sorted on the first column.
                    pattSelect.DataSource = ValuationPatternManager.Manager.PatternCodes;
                    pattSelect.SortColumnIndex = 0;
                    editorRow.Properties.RowEdit = pattSelect;
                }
                else
                {
                    editorRow.Properties.RowEdit = new RepositoryItemTextEdit();
                }
            }
            else if (fieldItem.FieldType == typeof(double))
            {
                // An SPI field with no UI component gets the SPI editor with no valuation pattern.
                if (fieldItem.IsSpiField)
                {
                    RepositoryItemSpiPopupEdit spiRepoItem = new RepositoryItemSpiPopupEdit();
                    if (uiComponent != null)
                    {
                        // The valuation pattern comes from the row's column named by the
                        // component's DependRefName.
                        string pattern = DataSetHelper.GetPropertyValue<string>(row, uiComponent.DependRefName);
                        spiRepoItem.ValuationPattern = pattern;
                    }
                    editorRow.Properties.RowEdit = spiRepoItem;
                }
                else
                {
                    RepositoryItemNumericTextBox numericRtb = new RepositoryItemNumericTextBox();
                    // Doubles are edited with 2 decimal places and ints with 0.
                    numericRtb.DecimalPlaces = 2;
                    editorRow.Properties.RowEdit = numericRtb;
                }
            }
            else if (fieldItem.FieldType == typeof(int))
            {
                RepositoryItemNumericTextBox numericRtb = new RepositoryItemNumericTextBox();
                numericRtb.DecimalPlaces = 0;
                editorRow.Properties.RowEdit = numericRtb;
            }
            else if (fieldItem.FieldType == typeof(DateTime))
            {
                RepositoryItemDateEdit dateEdit = new RepositoryItemDateEdit();
                editorRow.Properties.RowEdit = dateEdit;
            }
            else
            {
                // Unsupported field types yield no editor, which GetAllEditorRows turns into a
                // null result.
                return null;
            }

            editorRow.Properties.RowEdit.Name = fieldItem.RefName;

            return editorRow;
        }

        #endregion
    }
}
