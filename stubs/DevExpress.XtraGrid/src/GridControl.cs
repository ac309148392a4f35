// Stand-in for DevExpress.XtraGrid.GridControl: a Windows Forms control that shows its DataSource
// (and DataMember) through its MainView. The main view's rows and visible columns are shown in a
// plain Windows Forms grid inside the control (GridDisplay), with a footer line for the column
// summaries; the user's clicks, keys, focus and selection changes, edits, sorting, column moves
// and widths go back to the view, which raises its events. Also holds the views, the level tree
// of detail patterns and the repository items the columns share. A printing link prints or
// exports what the main view shows: its visible columns and its data rows in the view's order.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraPrinting.Native;

namespace DevExpress.XtraGrid
{
    [ToolboxItem(true)]
    public class GridControl : Control, ISupportInitialize, IExportTableSource
    {
        /// <summary>The handle of no row.</summary>
        public const int InvalidRowHandle = int.MinValue;

        private readonly GridDisplay display;
        private readonly GridDisplay detailDisplay;
        private readonly Splitter detailSplitter;
        private readonly Label footer;
        private ColumnView detailView;
        private object detailSource;
        private object dataSource;
        private string dataMember = string.Empty;
        private BaseView mainView;
        private BaseView defaultView;
        private BaseView focusedView;
        private int initCount, updateCount;

        public GridControl()
        {
            ViewCollection = new GridViewCollection(this);
            LevelTree = new GridLevelNode();
            RepositoryItems = new RepositoryItemCollection();
            footer = new Label { Dock = DockStyle.Bottom, Height = 20, Visible = false, TextAlign = ContentAlignment.MiddleLeft, BorderStyle = BorderStyle.FixedSingle };
            display = new GridDisplay(this) { Dock = DockStyle.Fill };
            detailDisplay = new GridDisplay(this) { Dock = DockStyle.Bottom, Height = 120, Visible = false };
            detailSplitter = new Splitter { Dock = DockStyle.Bottom, Visible = false };
            Controls.Add(display);
            Controls.Add(detailSplitter);
            Controls.Add(detailDisplay);
            Controls.Add(footer);
            Size = new Size(400, 200);
            defaultView = new GridView();
            MainView = defaultView;
        }

        // ---- data ----

        [DefaultValue(null), AttributeProvider(typeof(IListSource))]
        public object DataSource
        {
            get { return dataSource; }
            set
            {
                if (ReferenceEquals(dataSource, value) && value != null)
                {
                    RefreshDataSource();
                    return;
                }
                dataSource = value;
                OnDataSourceChanged();
            }
        }

        [DefaultValue("")]
        public string DataMember
        {
            get { return dataMember; }
            set
            {
                dataMember = value ?? string.Empty;
                OnDataSourceChanged();
            }
        }

        public event EventHandler DataSourceChanged;

        private void OnDataSourceChanged()
        {
            if (initCount > 0) return;
            if (mainView != null) mainView.OnGridDataSourceChanged();
            var handler = DataSourceChanged;
            if (handler != null) handler(this, EventArgs.Empty);
        }

        /// <summary>Reads the data source's rows again.</summary>
        public void RefreshDataSource()
        {
            if (mainView != null) mainView.RefreshData();
        }

        /// <summary>Finishes the control's initialization, so that its views hold their rows before it is shown.</summary>
        public void ForceInitialize()
        {
            display.ShowView(mainView as ColumnView);
        }

        // ---- views ----

        /// <summary>The views of the control: the main view and the detail patterns.</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GridViewCollection ViewCollection { get; private set; }

        public BaseView MainView
        {
            get { return mainView; }
            set
            {
                if (mainView == value || value == null) return;
                var old = mainView;
                mainView = value;
                if (old != null && old == defaultView) ViewCollection.Remove(old);
                value.GridControl = this;
                ViewCollection.Add(value);
                if (focusedView == old) focusedView = null;
                if (initCount == 0)
                {
                    display.ShowView(value as ColumnView);
                    value.OnGridDataSourceChanged();
                }
            }
        }

        /// <summary>The view that has the focus: the main view, or the detail view shown under it once the user works in that.</summary>
        [Browsable(false)]
        public BaseView FocusedView
        {
            get { return focusedView ?? mainView; }
            set
            {
                var old = FocusedView;
                if (old == value) return;
                focusedView = value;
                var handler = FocusedViewChanged;
                if (handler != null) handler(this, new ViewFocusEventArgs(value));
            }
        }

        public event ViewFocusEventHandler FocusedViewChanged;

        /// <summary>The detail patterns of the master rows' relations.</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GridLevelNode LevelTree { get; private set; }

        public bool ShowOnlyPredefinedDetails { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RepositoryItemCollection RepositoryItems { get; private set; }

        public EditorsRepositoryBase ExternalRepository { get; set; }

        // ---- initialization and updates ----

        public void BeginInit()
        {
            initCount++;
        }

        public void EndInit()
        {
            if (initCount == 0 || --initCount > 0) return;
            OnViewChanged(mainView);
            OnDataSourceChanged();
        }

        public void BeginUpdate()
        {
            updateCount++;
        }

        public void EndUpdate()
        {
            if (updateCount > 0 && --updateCount == 0) OnViewChanged(mainView);
        }

        /// <summary>The display that shows a view: the main one, or the detail one under it.</summary>
        internal GridDisplay DisplayOf(BaseView view)
        {
            if (view == null) return null;
            if (view == mainView) return display;
            return view == detailView ? detailDisplay : null;
        }

        /// <summary>Called by a view whose rows, columns or settings changed.</summary>
        internal void OnViewChanged(BaseView view)
        {
            var target = DisplayOf(view);
            if (target == null || updateCount > 0 || initCount > 0) return;
            target.ShowView(view as ColumnView);
            if (view != mainView) return;
            UpdateFooter();
            UpdateDetail();
        }

        internal void OnViewFocusChanged(BaseView view)
        {
            var target = DisplayOf(view);
            if (target == null || updateCount > 0 || initCount > 0) return;
            target.SyncFocus();
            if (view == mainView) UpdateDetail();
        }

        internal void OnDisplayFocused(GridDisplay focused)
        {
            FocusedView = focused == detailDisplay && detailView != null ? detailView : mainView;
        }

        private void UpdateFooter()
        {
            var view = mainView as GridView;
            bool show = view != null && view.OptionsView.ShowFooter;
            if (show)
            {
                var parts = new System.Collections.Generic.List<string>();
                foreach (GridColumn column in view.VisibleColumns)
                {
                    foreach (GridSummaryItem item in column.Summary)
                    {
                        string text = item.GetDisplayText(view, column);
                        if (!string.IsNullOrEmpty(text)) parts.Add(text);
                    }
                }
                footer.Text = string.Join("    ", parts.ToArray());
                show = parts.Count > 0;
            }
            footer.Visible = show;
        }

        /// <summary>
        /// Shows under the main view the details of its focused row: the child list of the first
        /// level whose relation the row has, in a copy of that level's pattern view.
        /// </summary>
        private void UpdateDetail()
        {
            var master = mainView as GridView;
            ColumnView pattern = null;
            object details = null;
            if (master != null && master.OptionsDetail.EnableMasterViewMode)
            {
                foreach (GridLevelNode node in LevelTree.Nodes)
                {
                    var template = node.LevelTemplate as ColumnView;
                    if (template == null || string.IsNullOrEmpty(node.RelationName)) continue;
                    details = master.GetDetailList(master.FocusedRowHandle, node.RelationName);
                    if (details == null) continue;
                    pattern = template;
                    break;
                }
            }
            if (pattern == null)
            {
                if (detailView == null) return;
                detailDisplay.Visible = detailSplitter.Visible = false;
                var old = detailView;
                detailView = null;
                detailSource = null;
                detailDisplay.ShowView(null);
                if (FocusedView == old) FocusedView = mainView;
                return;
            }
            if (detailView == null || detailView.SourceView != pattern)
            {
                detailView = pattern.CreateDetailClone(this);
                detailSource = null;
                detailDisplay.ShowView(detailView);
            }
            detailDisplay.Visible = detailSplitter.Visible = true;
            if (ReferenceEquals(detailSource, details)) detailView.RefreshData();
            else detailView.SetDetailDataSource(details);
            detailSource = details;
        }

        // ---- the control's own events, raised for the display's input ----

        internal void RaiseClick(EventArgs e) { OnClick(e); }
        internal void RaiseDoubleClick(EventArgs e) { OnDoubleClick(e); }
        internal void RaiseMouseDown(MouseEventArgs e) { OnMouseDown(e); }
        internal void RaiseMouseUp(MouseEventArgs e) { OnMouseUp(e); }
        internal void RaiseMouseMove(MouseEventArgs e) { OnMouseMove(e); }
        internal void RaiseKeyDown(KeyEventArgs e) { OnKeyDown(e); }
        internal void RaiseKeyUp(KeyEventArgs e) { OnKeyUp(e); }
        internal void RaiseKeyPress(KeyPressEventArgs e) { OnKeyPress(e); }

        /// <summary>The main view's visible columns and data rows (filtered, in the view's order), each cell as value and text.</summary>
        ExportTable IExportTableSource.CreateExportTable()
        {
            var table = new ExportTable();
            var view = mainView as ColumnView;
            if (view == null) return table;
            var columns = new System.Collections.Generic.List<GridColumn>();
            foreach (GridColumn column in view.VisibleColumns) columns.Add(column);
            foreach (var column in columns) table.Columns.Add(column.HeaderText);
            for (int handle = 0; handle < view.DataRowCount; handle++)
            {
                var cells = new ExportCell[columns.Count];
                for (int i = 0; i < columns.Count; i++)
                    cells[i] = new ExportCell(view.GetRowCellValue(handle, columns[i]), view.GetRowCellDisplayText(handle, columns[i]));
                table.AddRow(cells);
            }
            return table;
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            if (!display.Focused) display.Focus();
        }
    }

    /// <summary>The views of a grid control.</summary>
    public class GridViewCollection : CollectionBase
    {
        private readonly GridControl owner;

        internal GridViewCollection(GridControl owner)
        {
            this.owner = owner;
        }

        public BaseView this[int index]
        {
            get { return (BaseView)List[index]; }
        }

        public int Add(BaseView view)
        {
            if (List.Contains(view)) return List.IndexOf(view);
            int index = List.Add(view);
            view.GridControl = owner;
            return index;
        }

        public void AddRange(BaseView[] views)
        {
            foreach (var view in views) Add(view);
        }

        public void Remove(BaseView view)
        {
            if (List.Contains(view)) List.Remove(view);
        }

        public bool Contains(BaseView view)
        {
            return List.Contains(view);
        }
    }
}
