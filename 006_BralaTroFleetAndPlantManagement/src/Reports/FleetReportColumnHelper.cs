using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPivotGrid;
using MyData.Metadata;

namespace MyData.FleetAndPlantManagement.Reports
{
    /// <summary>
    /// Adds fleet register columns to a report's grid or pivot grid, captioned with the fields'
    /// descriptions in the category metadata. A column the report already has is left as it is.
    /// </summary>
    internal static class FleetReportColumnHelper
    {
        /// <param name="prefix">Put before each column name with a dot ("Fleet.make") where the
        /// report's rows hold the register columns under that prefix; null for none.</param>
        internal static void LoadGridColumns(GridView gridView, IDataMetadata dataMetadata, IEnumerable<string> columnNames, string prefix)
        {
            foreach (var columnName in columnNames)
            {
                var fieldName = FieldName(columnName, prefix);
                if (gridView.Columns.ColumnByFieldName(fieldName) != null) continue;

                var column = new GridColumn
                {
                    FieldName = fieldName,
                    Name = "col" + fieldName.Replace(".", string.Empty),
                    Caption = Caption(dataMetadata, columnName),
                };
                gridView.Columns.Add(column);
                column.Visible = true;
            }
        }

        /// <summary>
        /// The register columns are added hidden, ready to be dragged into the pivot's areas.
        /// </summary>
        internal static void LoadPivotGridColumns(PivotGridControl pivotGridControl, IDataMetadata dataMetadata, IEnumerable<string> columnNames, string prefix)
        {
            foreach (var columnName in columnNames)
            {
                var fieldName = FieldName(columnName, prefix);
                if (pivotGridControl.Fields.Any(f => f.FieldName == fieldName)) continue;

                pivotGridControl.Fields.Add(new PivotGridField
                {
                    FieldName = fieldName,
                    Name = "col" + fieldName.Replace(".", string.Empty),
                    Caption = Caption(dataMetadata, columnName),
                    Area = PivotArea.FilterArea,
                    Visible = false,
                });
            }
        }

        private static string FieldName(string columnName, string prefix)
        {
            return string.IsNullOrEmpty(prefix) ? columnName : prefix + "." + columnName;
        }

        private static string Caption(IDataMetadata dataMetadata, string columnName)
        {
            var field = dataMetadata == null ? null : dataMetadata.GetFieldItem(columnName);
            return field == null || string.IsNullOrEmpty(field.Description) ? columnName : field.Description;
        }
    }
}
