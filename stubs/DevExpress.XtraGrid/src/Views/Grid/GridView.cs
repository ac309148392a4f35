// Stand-in for DevExpress.XtraGrid.Views.Grid.GridView: the table view of a grid control. Adds to
// the column view the grid's options and appearances, group row texts and expansion, hit testing
// of a point of the grid control, scrolling a row or column into sight, best-fitting the column
// widths, the column customization form, and the custom drawing and popup menu events (raised by
// the grid control as it paints and as the user right-clicks).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.Customization;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid;

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridView : ColumnView
    {
        private CustomizationForm customizationForm;

        public GridView()
        {
            Appearance = new GridViewAppearances();
            AppearancePrint = new GridViewPrintAppearances();
            OptionsDetail = new GridOptionsDetail();
            OptionsMenu = new GridOptionsMenu();
            GroupFormat = "{0}: [#image]{1} {2}";
            IndicatorWidth = -1;
            HorzScrollVisibility = ScrollVisibility.Auto;
        }

        public GridView(GridControl gridControl) : this()
        {
            GridControl = gridControl;
        }

        protected override ColumnViewOptionsBehavior CreateOptionsBehavior() { return new GridOptionsBehavior(); }
        protected override ColumnViewOptionsSelection CreateOptionsSelection() { return new GridOptionsSelection(); }
        protected override ColumnViewOptionsView CreateOptionsView() { return new GridOptionsView(); }
        protected override ColumnViewOptionsCustomization CreateOptionsCustomization() { return new GridOptionsCustomization(); }
        protected override ColumnViewOptionsFilter CreateOptionsFilter() { return new GridOptionsFilter(); }

        public new GridOptionsBehavior OptionsBehavior { get { return (GridOptionsBehavior)base.OptionsBehavior; } }
        public new GridOptionsSelection OptionsSelection { get { return (GridOptionsSelection)base.OptionsSelection; } }
        public new GridOptionsView OptionsView { get { return (GridOptionsView)base.OptionsView; } }
        public new GridOptionsCustomization OptionsCustomization { get { return (GridOptionsCustomization)base.OptionsCustomization; } }
        public new GridOptionsFilter OptionsFilter { get { return (GridOptionsFilter)base.OptionsFilter; } }
        public GridOptionsDetail OptionsDetail { get; private set; }
        public GridOptionsMenu OptionsMenu { get; private set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GridViewAppearances Appearance { get; private set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GridViewPrintAppearances AppearancePrint { get; private set; }

        protected override void CopySettings(ColumnView clone)
        {
            var grid = (GridView)clone;
            CopyProperties(OptionsDetail, grid.OptionsDetail);
            CopyProperties(OptionsMenu, grid.OptionsMenu);
            grid.GroupFormat = GroupFormat;
            grid.Images = Images;
            grid.IndicatorWidth = IndicatorWidth;
            grid.PreviewFieldName = PreviewFieldName;
        }

        protected override bool AutoExpandGroups
        {
            get { return OptionsBehavior.AutoExpandAllGroups; }
        }

        public event RowCellCustomDrawEventHandler CustomDrawCell;
        public event RowObjectCustomDrawEventHandler CustomDrawGroupRow;
        public event RowIndicatorCustomDrawEventHandler CustomDrawRowIndicator;
        public event PopupMenuShowingEventHandler PopupMenuShowing;

        internal void RaiseCustomDrawCell(RowCellCustomDrawEventArgs e) { var h = CustomDrawCell; if (h != null) h(this, e); }
        internal void RaiseCustomDrawRowIndicator(RowIndicatorCustomDrawEventArgs e) { var h = CustomDrawRowIndicator; if (h != null) h(this, e); }
        internal bool HasCustomDrawCell { get { return CustomDrawCell != null; } }
        internal bool HasCustomDrawRowIndicator { get { return CustomDrawRowIndicator != null; } }

        internal void RaisePopupMenuShowing(PopupMenuShowingEventArgs e)
        {
            var handler = PopupMenuShowing;
            if (handler != null) handler(this, e);
        }

        // ---- display settings kept for the callers ----

        /// <summary>The images of the view's rows (an ImageList or image collection).</summary>
        public object Images { get; set; }

        /// <summary>The width of the row indicator; -1 for the default.</summary>
        public int IndicatorWidth { get; set; }

        public DrawFocusRectStyle FocusRectStyle { get; set; }

        public ScrollStyleFlags ScrollStyle { get; set; }

        public ScrollVisibility HorzScrollVisibility { get; set; }

        /// <summary>The field whose text is previewed under each row when OptionsView.ShowPreview is set.</summary>
        public string PreviewFieldName { get; set; }

        /// <summary>The maximum number of rows BestFitColumns measures; 0 or less measures them all.</summary>
        public int BestFitMaxRowCount { get; set; }

        // ---- group rows ----

        /// <summary>The pattern of group row texts: {0} the column caption, {1} the value's text, {2} the group summary.</summary>
        public string GroupFormat { get; set; }

        public GridGroupSummaryItemCollection GroupSummary { get; } = new GridGroupSummaryItemCollection();

        /// <summary>The summary text of a group row; the view has no group summaries, so it is empty.</summary>
        public string GetGroupSummaryText(int rowHandle)
        {
            return string.Empty;
        }

        /// <summary>The text of a group row, after CustomDrawGroupRow.</summary>
        internal string GetGroupRowText(int rowHandle)
        {
            var group = GetGroup(rowHandle);
            if (group == null) return string.Empty;
            var column = group.Column;
            string valueText = column.GroupFormat.IsEmpty ? GetRowCellDisplayText(rowHandle, column) : column.GroupFormat.GetDisplayText(group.Value);
            string text;
            try
            {
                text = string.Format(CultureInfo.CurrentCulture, (GroupFormat ?? "{0}: {1}").Replace("[#image]", string.Empty),
                    column.HeaderText, valueText, GetGroupSummaryText(rowHandle)).Trim();
            }
            catch (FormatException)
            {
                text = column.HeaderText + ": " + valueText;
            }
            var handler = CustomDrawGroupRow;
            if (handler == null) return text;
            var info = new GridGroupRowInfo(rowHandle, column, group.Value, text);
            handler(this, new RowObjectCustomDrawEventArgs(null, Rectangle.Empty, new DevExpress.Utils.AppearanceObject(), rowHandle, info));
            return info.GroupText;
        }

        internal int GetGroupLevel(int rowHandle)
        {
            var group = GetGroup(rowHandle);
            return group == null ? -1 : group.Level;
        }

        public void ExpandGroupRow(int rowHandle)
        {
            SetRowExpanded(rowHandle, true);
        }

        /// <summary>Opens a master row's detail; the stand-in shows no detail views, so it does nothing.</summary>
        public void ExpandMasterRow(int rowHandle)
        {
        }

        // ---- hit testing and scrolling ----

        private GridDisplay Display
        {
            get { return GridControl != null ? GridControl.DisplayOf(this) : null; }
        }

        /// <summary>What lies at a point of the grid control's client area.</summary>
        public GridHitInfo CalcHitInfo(Point point)
        {
            var display = Display;
            return display != null ? display.CalcHitInfo(point) : new GridHitInfo();
        }

        public GridHitInfo CalcHitInfo(int x, int y)
        {
            return CalcHitInfo(new Point(x, y));
        }

        /// <summary>The visible index of the row at the top of the grid.</summary>
        [Browsable(false)]
        public int TopRowIndex
        {
            get { return Display != null ? Display.TopRowIndex : 0; }
            set { if (Display != null) Display.TopRowIndex = value; }
        }

        public void MakeRowVisible(int rowHandle, bool invalidate)
        {
            if (Display != null) Display.MakeRowVisible(GetVisibleIndex(rowHandle));
        }

        public void MakeRowVisible(int rowHandle)
        {
            MakeRowVisible(rowHandle, true);
        }

        public RowVisibleState IsRowVisible(int rowHandle)
        {
            return Display != null ? Display.IsRowVisible(GetVisibleIndex(rowHandle)) : RowVisibleState.Hidden;
        }

        public void MakeColumnVisible(GridColumn column)
        {
            if (Display != null) Display.MakeColumnVisible(column);
        }

        // ---- column widths and customization ----

        /// <summary>Sizes each visible column to its widest text (its header and the measured rows).</summary>
        public void BestFitColumns()
        {
            Font font = GridControl != null ? GridControl.Font : Control.DefaultFont;
            int rows = BestFitMaxRowCount > 0 ? Math.Min(BestFitMaxRowCount, RowCount) : RowCount;
            BeginUpdate();
            try
            {
                foreach (GridColumn column in VisibleColumns)
                {
                    if (column.OptionsColumn.FixedWidth) continue;
                    int width = TextRenderer.MeasureText(column.HeaderText, font).Width + 20;
                    for (int i = 0; i < rows; i++)
                    {
                        int handle = GetVisibleRowHandle(i);
                        if (!IsDataRow(handle)) continue;
                        width = Math.Max(width, TextRenderer.MeasureText(GetRowCellDisplayText(handle, column) ?? string.Empty, font).Width + 10);
                    }
                    column.Width = width;
                }
            }
            finally { EndUpdate(); }
        }

        /// <summary>The open column customization form; null when it is closed.</summary>
        [Browsable(false)]
        public CustomizationForm CustomizationForm
        {
            get { return customizationForm != null && !customizationForm.IsDisposed ? customizationForm : null; }
        }

        public Rectangle CustomizationFormBounds { get; set; }

        /// <summary>Opens the form that lists the columns to show or hide.</summary>
        public void ShowCustomization()
        {
            if (CustomizationForm != null)
            {
                customizationForm.Activate();
                return;
            }
            customizationForm = new CustomizationForm(this);
            if (!CustomizationFormBounds.IsEmpty)
            {
                customizationForm.StartPosition = FormStartPosition.Manual;
                customizationForm.Bounds = CustomizationFormBounds;
            }
            customizationForm.FormClosed += delegate
            {
                CustomizationFormBounds = customizationForm.Bounds;
                customizationForm = null;
                if (HideCustomizationForm != null) HideCustomizationForm(this, EventArgs.Empty);
            };
            Form owner = GridControl != null ? GridControl.FindForm() : null;
            customizationForm.Show(owner);
        }

        /// <summary>Raised when the column customization form closes.</summary>
        public event EventHandler HideCustomizationForm;

        public void HideCustomization()
        {
            if (CustomizationForm != null) customizationForm.Close();
        }
    }
}
