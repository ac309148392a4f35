// Stand-in for the events of DevExpress.XtraPivotGrid.PivotGridControl that the project handles:
// custom sorting of field values, custom summaries, cell display text, cell double-click and
// field moves, with the arguments their handlers read.
using System;
using System.Collections.Generic;

namespace DevExpress.XtraPivotGrid
{
    /// <summary>
    /// Cell event arguments keep the grid and the internal cell and ask the grid afresh on each
    /// call for Value, GetCellValue and the drill-down source, so these follow the grid's data at
    /// call time, not at construction. PivotCellEventArgs builds its row and column items once, in
    /// its constructor, from the cell's Row and Column fields and their LastValue. A custom sort
    /// argument starts with Result 0 and Handled false until a handler sets them.
    /// </summary>
    public delegate void PivotGridCustomFieldSortEventHandler(object sender, PivotGridCustomFieldSortEventArgs e);
    public delegate void PivotCellEventHandler(object sender, PivotCellEventArgs e);
    public delegate void PivotFieldEventHandler(object sender, PivotFieldEventArgs e);
    public delegate void CustomFieldDataEventHandler(object sender, CustomFieldDataEventArgs e);
    public delegate void PivotCellDisplayTextEventHandler(object sender, PivotCellDisplayTextEventArgs e);
    public delegate void PivotGridCustomSummaryEventHandler(object sender, PivotGridCustomSummaryEventArgs e);

    public class PivotFieldEventArgs : EventArgs
    {
        public PivotFieldEventArgs(PivotGridField field)
        {
            Field = field;
        }

        public PivotGridField Field { get; private set; }
    }

    public class PivotGridCustomFieldSortEventArgs : PivotFieldEventArgs
    {
        internal PivotGridCustomFieldSortEventArgs(PivotGridField field, object value1, object value2) : base(field)
        {
            Value1 = value1;
            Value2 = value2;
        }

        public object Value1 { get; private set; }
        public object Value2 { get; private set; }
        public int Result { get; set; }
        public bool Handled { get; set; }
    }

    /// <summary>Raised for the rows of an unbound field; no field here is unbound.</summary>
    public class CustomFieldDataEventArgs : PivotFieldEventArgs
    {
        internal CustomFieldDataEventArgs(PivotGridField field, int listSourceRowIndex) : base(field)
        {
            ListSourceRowIndex = listSourceRowIndex;
        }

        public int ListSourceRowIndex { get; private set; }
        public object Value { get; set; }
    }

    /// <summary>A value of the row or column area: the field and the value the cell falls under.</summary>
    public class PivotFieldValueItem
    {
        internal PivotFieldValueItem(PivotGridField field, object value)
        {
            Field = field;
            Value = value;
        }

        public PivotGridField Field { get; private set; }
        public object Value { get; private set; }
    }

    public class PivotGridCellItem
    {
        internal PivotGridCellItem(PivotFieldValueItem rowItem, PivotFieldValueItem columnItem)
        {
            RowFieldValueItem = rowItem;
            ColumnFieldValueItem = columnItem;
        }

        public PivotFieldValueItem RowFieldValueItem { get; private set; }
        public PivotFieldValueItem ColumnFieldValueItem { get; private set; }
    }

    /// <summary>The summary the grid computes for a cell, offered to a custom summary.</summary>
    public class PivotSummaryValue
    {
        internal PivotSummaryValue(object summary)
        {
            Summary = summary;
        }

        public object Summary { get; private set; }
    }

    public class PivotCellEventArgsBase : EventArgs
    {
        internal PivotCellEventArgsBase(PivotGridControl grid, PivotCell cell)
        {
            Grid = grid;
            Cell = cell;
        }

        internal PivotGridControl Grid { get; private set; }
        internal PivotCell Cell { get; private set; }

        public PivotGridField DataField { get { return Cell.DataField; } }
        public PivotGridField RowField { get { return Cell.Row.Field; } }
        public PivotGridField ColumnField { get { return Cell.Column.Field; } }

        public PivotDrillDownDataSource CreateDrillDownDataSource()
        {
            return Grid.CreateDrillDownDataSource(Cell.Row, Cell.Column);
        }

        /// <summary>The summary of another data field for this cell's row and column.</summary>
        public object GetCellValue(PivotGridField dataField)
        {
            return Grid.CellValue(Cell.Row, Cell.Column, dataField);
        }
    }

    public class PivotCellEventArgs : PivotCellEventArgsBase
    {
        internal PivotCellEventArgs(PivotGridControl grid, PivotCell cell) : base(grid, cell)
        {
            Item = new PivotGridCellItem(new PivotFieldValueItem(cell.Row.Field, cell.Row.LastValue),
                new PivotFieldValueItem(cell.Column.Field, cell.Column.LastValue));
        }

        public PivotGridCellItem Item { get; private set; }

        public object Value
        {
            get { return Grid.CellValue(Cell.Row, Cell.Column, Cell.DataField); }
        }

        /// <summary>The cube's rows behind the cell: the named columns only, as no cube is reachable.</summary>
        public PivotDrillDownDataSource CreateOLAPDrillDownDataSource(List<string> customColumns)
        {
            return new PivotDrillDownDataSource(customColumns);
        }
    }

    public class PivotCellDisplayTextEventArgs : PivotCellEventArgsBase
    {
        internal PivotCellDisplayTextEventArgs(PivotGridControl grid, PivotCell cell, string displayText) : base(grid, cell)
        {
            DisplayText = displayText;
        }

        public string DisplayText { get; set; }

        public object Value
        {
            get { return Grid.CellValue(Cell.Row, Cell.Column, Cell.DataField); }
        }
    }

    public class PivotGridCustomSummaryEventArgs : PivotCellEventArgsBase
    {
        internal PivotGridCustomSummaryEventArgs(PivotGridControl grid, PivotCell cell, object summary) : base(grid, cell)
        {
            SummaryValue = new PivotSummaryValue(summary);
        }

        public PivotSummaryValue SummaryValue { get; private set; }
        public object CustomValue { get; set; }
    }
}
