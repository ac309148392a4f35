/*
 * Shows a set of objects in a DevExpress grid, split into new and updated groups. Initialise takes
 * a dictionary that maps each object to a flag (true means new), counts both kinds, binds the keys
 * to the grid, builds columns and adds an unbound boolean column at position 0, which the grid
 * groups and sorts on. The grid fills that column through gridView1_CustomUnboundColumnData by
 * looking each row up in the same dictionary. gridView1_CustomDrawGroupRow labels the two groups
 * with the counts. Initialise runs once; later calls return at once.
 */
using System;
using System.Collections.Generic;
using Cysalix.Controls.Utilities;
using Cysalix.DataExchange.Core.Util;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Cysalix.Common.Util;

namespace Cysalix.Controls.DataExchange.DomainObjectViewer
{
    internal partial class DomainObjectViewerUserControl : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Set at the end of Initialise. It stops a second run, which would add the counts again
        /// and build a second set of columns.
        /// </summary>
        private bool isInitialised;
        /// <summary>
        /// Maps each object to its is-new flag. The grid rows are the keys of this dictionary, so
        /// isNew can index it with any row the grid passes back.
        /// </summary>
        private Dictionary<object, bool> data;
        private GridColumn isNewColumn;
        private int newObjectCount;
        private int updatedObjectCount;

        public DomainObjectViewerUserControl()
        {
            InitializeComponent();
        }

        internal DevExpress.XtraGrid.GridControl Grid
        {
            get { return this.gridControl1; }
        }

        public void Initialise(Dictionary<object, bool> objects, IEnumerable<KeyValuePair<DisplayDescriptor, bool>> displayDescriptors)
        {
            if (isInitialised) return;

            this.data = objects;

            // Calculate the number of new and updated objects
            foreach (var item in this.data)
            {
                if (item.Value)
                {
                    this.newObjectCount++;
                }
            }
            // Every object that is not new counts as updated. Example: five objects, three flagged
            // true, give 3 new and 2 updated.
            this.updatedObjectCount = this.data.Count - newObjectCount;

            // Now intialise the DevExpress grid.
            gridView1.BeginUpdate();

            // An empty dictionary is bound as an empty array instead of its key collection.
            if (objects.Count != 0)
            {
                this.bindingSource.DataSource = objects.Keys;
            }
            else
            {
                this.bindingSource.DataSource = new object[0];
            }
            // Columns must exist before groupByIsNew runs, because it reads isNewColumn, which
            // addIsNewColumn sets.
            createColumns(displayDescriptors);
            groupByIsNew();

            gridView1.EndUpdate();
            this.isInitialised = true;
        }

        private void groupByIsNew()
        {
            this.isNewColumn.GroupIndex = 0;
            // A descending sort on the boolean puts the true group, New, above Updated.
            this.gridView1.SortInfo.AddRange(new GridColumnSortInfo[] { new GridColumnSortInfo(this.isNewColumn, ColumnSortOrder.Descending) });
        }

        private void createColumns(IEnumerable<KeyValuePair<DisplayDescriptor, bool>> displayDescriptors)
        {
            // With no descriptors, columns come from the bound data's properties. The designer
            // turns automatic population off, so this explicit call is needed.
            if (displayDescriptors == null || EnumerableHelper.IsEmpty(displayDescriptors))
            {
                this.gridView1.PopulateColumns();
            }
            else
            {
                foreach (var item in displayDescriptors)
                {
                    var col = gridView1.Columns.Add();
                    col.Caption = item.Key.Display;
                    col.FieldName = item.Key.Field;
                    col.OptionsColumn.ReadOnly = item.Key.ReadOnly;
                    // The descriptor key supplies the caption, field and read-only flag; the
                    // paired bool sets the column's initial visibility.
                    col.Visible = item.Value;
                }
            }
            addIsNewColumn();

            // Best fit measures no more than the first 100 rows, so wider values further down are
            // not measured.
            this.gridView1.BestFitMaxRowCount = 100;
            this.gridView1.BestFitColumns();
        }

        private void addIsNewColumn()
        {
            // The column is inserted at index 0 after the others are built, so it sits first.
            // Being unbound, it gets its values from the CustomUnboundColumnData handler.
            var col = gridView1.Columns.Insert(0);
            col.Caption = "Is New";
            col.FieldName = "isNew";
            col.Name = "isNew";
            col.Visible = true;
            col.UnboundType = DevExpress.Data.UnboundColumnType.Boolean;
            isNewColumn = col;
        }

        private void gridView1_CustomDrawGroupRow(object sender, RowObjectCustomDrawEventArgs e)
        {
            GridGroupRowInfo info = e.Info as GridGroupRowInfo;
            if (info == null) return;
            // Only group rows of the is-new column get custom text.
            if (info.Column == isNewColumn)
            {
                // Check to see if our data is a bit.
                object editValue = info.EditValue;
                // A null group value leaves the default group text in place.
                if (editValue == null) return;
                bool isNew = (bool)editValue;

                if (isNew)
                {
                    info.GroupText = "New (" + this.newObjectCount + ")";
                }
                else
                {
                    info.GroupText = "Updated (" + this.updatedObjectCount + ")";
                }
            }
        }

        private void gridView1_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            if (e.Column == this.isNewColumn)
            {
                // Only get requests are answered; values set on the unbound column are not stored.
                if (e.IsGetData)
                {
                    object row = e.Row;
                    if (row == null) return;
                    e.Value = this.isNew(row);
                }
            }
        }

        /// <summary>
        /// Reads the flag from the dictionary passed to Initialise.
        /// </summary>
        private bool isNew(object row)
        {
            return data[row];
        }

        public void MakeAllColumnsInErrorVisible()
        {
            // The set keeps each column index once, even when a column holds several error cells.
            HashSet<int> visibleColumns = new HashSet<int>();
            var cells = GridControlHelper.GetErrorCells(this.gridView1, GridControlHelper.ColumnSelection.All);
            foreach (var cell in cells)
            {
                visibleColumns.Add(cell.ColumnIndex);
            }

            foreach (var colum in visibleColumns)
            {
                gridView1.Columns[colum].Visible = true;
            }
        }
    }
}
