/*
 * Binds one ITable to an ITableViewer. Setting Table rejects null and, through OnTableChanged, has
 * the view build display columns from the table's columns and then bind a list of RowObjectWrapper
 * objects made from the table's rows. Each row's change event is hooked so that an edit to a
 * unique column refreshes errors on every wrapper.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using Cysalix.Controls.DataExchange.DataContainer.Entity;
using Cysalix.DataExchange.Core;

namespace Cysalix.Controls.DataExchange.ITableViewer
{
    public class ITableViewerPresenter
    {
        readonly ITableViewer view;
        private ITable table;
        private PropertyDescriptorCollection rowObjectProperties;

        public ITableViewerPresenter(ITableViewer view)
        {
            this.view = view;
        }

        public ITable Table
        {
            get { return this.table; }
            set
            {
                if (value == null) throw new ArgumentNullException("", "Table can not be null");
                this.table = value;
                this.OnTableChanged();
            }
        }

        public ITableViewer View
        {
            get { return this.view; }
        }

        private object createDataSource()
        {
            // First create the property descriptors
            this.rowObjectProperties = new PropertyDescriptorCollection(TableToEntityHelper.GetProperties(this.table));

            List<RowObjectWrapper> rowWrappers = new List<RowObjectWrapper>();

            // Now create the entities
            foreach (var row in this.table.Rows)
            {
                RowObjectWrapper wrapper = TableToEntityHelper.ConvertToBindableObject(row, this.rowObjectProperties);

                // A change on a unique column can create or clear duplicates in other rows, so
                // every wrapper re-checks its errors; with 3 rows, one such edit makes 3
                // RefreshErrors calls. The handler captures the list itself, so it also reaches
                // wrappers added after it.
                row.PropertyChanged += delegate(object sender ,   Common.Util.SimplePropertyChangedEventArgs<object> args)
                                        {

                                            IRow changedRow = (IRow)sender;
                                            IColumn column = changedRow.Owner[args.PropertyName];
                                            if (!column.IsUnique) return;
                                           
                                            foreach (RowObjectWrapper item in rowWrappers)
                                            {
                                                item.RefreshErrors();
                                            }

                                        };
                rowWrappers.Add(wrapper);
            }
            
            return rowWrappers;
        }

        protected virtual void OnTableChanged()
        {
            // Display columns are created before the data source is bound.
            this.View.CreateDisplayColumns(this.table.Columns);
            this.View.SetDataSource(this.createDataSource(), string.Empty);
        }

        public bool CanShowRow(IRow row)
        {
            int rowIndex = this.Table.GetIndex(row);
            // GetIndex returns -1 for a row that is not in this table.
            return rowIndex != -1;
        }

        public bool CanShowColumn(IColumn column)
        {
            return this.Table.ContainsColumn(column);
        }

    }
}
