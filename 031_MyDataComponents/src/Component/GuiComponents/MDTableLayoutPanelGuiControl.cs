/*
 * Builds the "tablePanel" container as a MyTableLayoutPanel whose rows, columns, auto-sizing and
 * growth direction come from four attributes. SetRow and SetColumn rebuild the style collections
 * so that every row or column is auto-sized, and SetDirection reuses them to reset one axis while
 * carrying over the other axis's current count. DecorateDefaults starts with one auto row and two
 * auto columns growing by rows. When the Debug.ShowLayoutBorder variable reads true, it also draws
 * cell borders. BuildChildComponent builds each child through the builder service and adds it with
 * its spans while layout is suspended.
 */
using System;
using System.Windows.Forms;
using Cysalix.Plugin;
using MyData.Components.Component.ViewParser;
using MyData.Components.Services;
using MyData.Controls;

namespace MyData.Components.Component.GuiComponents
{
    /// <summary>
    /// Names the Debug.ShowLayoutBorder key that DecorateDefaults reads through the variable
    /// manager.
    /// </summary>
    [RegisterKey("Debug.ShowLayoutBorder", "Display layout border", false, false)]
    public class MDTableLayoutPanelGuiControl : GuiContainerControl<MyTableLayoutPanel>
    {
        public static readonly int DefaultRowCount = 1;
        public static readonly int DefaultColumnCount = 2;
        public static readonly string DefaultDirection = "vertical";

        /// <summary>
        /// Optional. When it is null, DecorateDefaults skips the layout-border lookup.
        /// </summary>
        private readonly IVariableManagerService _variableManagerService;

        public MDTableLayoutPanelGuiControl(IVariableManagerService variableManagerService = null)
        {
            Attributes.Add(new ControlAttribute<MyTableLayoutPanel, bool>("autosize", SetAutoSize, true,
                DefaultValueParser<bool>.ParseValue));
            Attributes.Add(new ControlAttribute<MyTableLayoutPanel, int>("row", SetRow, DefaultRowCount,
                DefaultValueParser<int>.ParseValue));
            Attributes.Add(new ControlAttribute<MyTableLayoutPanel, int>("column", SetColumn, DefaultColumnCount,
                DefaultValueParser<int>.ParseValue));
            Attributes.Add(new ControlAttribute<MyTableLayoutPanel, string>("direction", SetDirection, DefaultDirection,
                DefaultValueParser<string>.ParseValue));

            _variableManagerService = variableManagerService;
        }

        private static void SetAutoSize(MyTableLayoutPanel control, bool autoSize)
        {
            control.AutoSize = autoSize;
        }

        private void SetRow(MyTableLayoutPanel control, int row)
        {
            // Only a negative value falls back to 1. Zero is kept and leaves no rows, which
            // SetDirection relies on to clear an axis.
            if (row < 0)
            {
                row = DefaultRowCount;
            }

            control.RowCount = row;
            // Styles are cleared and rebuilt so there is one AutoSize style per row; for example,
            // row 3 gives RowCount 3 and three AutoSize styles.
            control.RowStyles.Clear();
            for (var i = 0; i < row; i++)
            {
                control.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            }

        }

        private void SetColumn(MyTableLayoutPanel control, int column)
        {
            // Same rule as SetRow: a negative value becomes 2, while zero clears every column.
            if (column < 0)
            {
                column = DefaultColumnCount;
            }

            control.ColumnCount = column;
            control.ColumnStyles.Clear();
            for (var i = 0; i < column; i++)
            {
                control.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            }
        }

        private void SetDirection(MyTableLayoutPanel control, string direction)
        {
            switch (direction)
            {
                case "horizontal":
                    control.GrowStyle = TableLayoutPanelGrowStyle.AddColumns;
                    // For horizontal, the table grows by adding columns. The current row count is
                    // read from GetRowHeights first, then columns are reset to zero and the rows
                    // are rebuilt at that count. For example, with 3 rows laid out, the table ends
                    // with 3 auto rows and no columns.
                    var rowCountByTableDirection = control.GetRowHeights().Length;
                    SetColumn(control, 0);
                    SetRow(control, rowCountByTableDirection);
                    break;
                case "fixed":
                    // fixed keeps the current counts and stops the table from adding cells.
                    control.GrowStyle = TableLayoutPanelGrowStyle.FixedSize;
                    break;
                case "vertical":
                    control.GrowStyle = TableLayoutPanelGrowStyle.AddRows;
                    // Vertical mirrors horizontal: rows are reset to zero and the columns keep the
                    // count taken from GetColumnWidths.
                    var colCountByTableDirection = control.GetColumnWidths().Length;
                    SetRow(control, 0);
                    SetColumn(control, colCountByTableDirection);
                    break;
                default:
                    // The match is case-sensitive, so "Vertical" or any other string throws.
                    throw new ArgumentOutOfRangeException("direction", string.Format("'{0}' is unknown", direction));
            }
        }

        protected override void DecorateDefaults(IGuiComponent component, MyTableLayoutPanel control)
        {
            control.RowStyles.Add(new RowStyle(SizeType.AutoSize)); // first row
            control.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize)); // first column
            control.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize)); // second column

            control.GrowStyle = TableLayoutPanelGrowStyle.AddRows;
            control.AutoSize = true;
            control.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            control.AutoScroll = false;
            control.BackColor = System.Drawing.Color.Transparent;

            if(_variableManagerService == null)
                return;

            var showLayoutBorder = false;
            // A missing or unparsable value leaves showLayoutBorder false, because TryParse sets
            // its out value to false on failure.
            bool.TryParse(_variableManagerService.GetValue("Debug.ShowLayoutBorder"), out showLayoutBorder);
            
            if(showLayoutBorder)
                control.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
        }

        protected override void BuildChildComponent(MyTableLayoutPanel parentControl, IGuiComponent component,
            IControlBuilderService builderService, BindingSource bindingSource)
        {
            try
            {
                // Layout is suspended while children are added and resumed in finally, so it is
                // resumed even when a child build throws.
                parentControl.SuspendLayout();
                // Each child is cast to GuiComponent so its RowSpan and ColumnSpan can be read.
                foreach (GuiComponent childComponent in component.Components)
                {
                    var control = builderService.BuildControl(childComponent, builderService, bindingSource);
                    // A child whose build returns null is skipped.
                    if (control != null)
                    {
                        // A span of zero or less leaves the default span. Spans are set before the
                        // control joins Controls.
                        if (childComponent.RowSpan > 0)
                        {
                            parentControl.SetRowSpan(control, childComponent.RowSpan);
                        }
                        if (childComponent.ColumnSpan > 0)
                        {
                            parentControl.SetColumnSpan(control, childComponent.ColumnSpan);
                        }
                        parentControl.Controls.Add(control);
                    }
                }
            }
            finally
            {
                parentControl.ResumeLayout();
            }
        }

        public override string ComponentTag
        {
            get { return "tablePanel"; }
        }
        
    }
}
