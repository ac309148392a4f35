// Stand-in for DevExpress.XtraVerticalGrid.Rows: the rows of a vertical grid. A category row is a
// caption over child rows; an editor row shows the value of one field (FieldName) of the grid's
// object, edited through its repository item's kind of editor.
using System.Collections.ObjectModel;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraVerticalGrid.Rows
{
    public class RowProperties
    {
        internal RowProperties(BaseRow row) { Row = row; }

        internal BaseRow Row { get; private set; }
        public string Caption { get; set; }
        public string CustomizationCaption { get; set; }
        public string ToolTip { get; set; }
        public string FieldName { get; set; }
        public RepositoryItem RowEdit { get; set; }
        /// <summary>Bound: the row shows its FieldName's value (the stand-in has no unbound rows).</summary>
        public DevExpress.Data.UnboundColumnType UnboundType { get; set; }
        /// <summary>Whether the value may not be edited; no value means as the grid says.</summary>
        public bool? ReadOnly { get; set; }
    }

    /// <summary>The rows of a grid or the child rows of a row; a change shows the grid again.</summary>
    public class VGridRows : Collection<BaseRow>
    {
        private readonly BaseRow parent;
        private readonly VGridControlBase grid;

        internal VGridRows(VGridControlBase grid, BaseRow parent)
        {
            this.grid = grid;
            this.parent = parent;
        }

        private VGridControlBase Grid { get { return grid ?? parent.Grid; } }

        public void Insert(BaseRow row, int index)
        {
            Insert(index, row);
        }

        protected override void InsertItem(int index, BaseRow item)
        {
            if (item.ParentCollection != null) item.ParentCollection.Remove(item);
            base.InsertItem(index, item);
            item.ParentCollection = this;
            item.ParentRow = parent;
            item.OwnerGrid = grid;
            Changed();
        }

        protected override void RemoveItem(int index)
        {
            var item = this[index];
            base.RemoveItem(index);
            item.ParentCollection = null;
            item.ParentRow = null;
            item.OwnerGrid = null;
            Changed();
        }

        protected override void ClearItems()
        {
            while (Count > 0) RemoveItem(Count - 1);
        }

        private void Changed()
        {
            if (Grid != null) Grid.RowsChanged();
        }
    }

    public abstract class BaseRow
    {
        private bool visible = true;

        protected BaseRow()
        {
            Properties = new RowProperties(this);
            ChildRows = new VGridRows(null, this);
        }

        internal VGridRows ParentCollection { get; set; }
        internal VGridControlBase OwnerGrid { get; set; }

        public RowProperties Properties { get; private set; }
        public VGridRows ChildRows { get; private set; }
        public BaseRow ParentRow { get; internal set; }

        /// <summary>The grid the row is shown in, through its parent rows.</summary>
        internal VGridControlBase Grid { get { return OwnerGrid ?? (ParentRow != null ? ParentRow.Grid : null); } }

        public int Index { get { return ParentCollection == null ? -1 : ParentCollection.IndexOf(this); } }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; if (Grid != null) Grid.RowsChanged(); }
        }
    }

    public class CategoryRow : BaseRow
    {
        public CategoryRow() { }
        public CategoryRow(string caption) { Properties.Caption = caption; }
    }

    public class EditorRow : BaseRow
    {
        private bool enabled = true;

        public EditorRow() { }

        public EditorRow(string fieldName)
        {
            Properties.FieldName = fieldName;
            Properties.Caption = fieldName;
        }

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; if (Grid != null) Grid.RowsChanged(); }
        }
    }
}
