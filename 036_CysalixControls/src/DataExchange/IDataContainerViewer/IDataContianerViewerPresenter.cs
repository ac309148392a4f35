/*
 * Fills an IDataContainerViewer with table pages. SetTables clears the view and adds one page per
 * table in the container. AddTable and RemoveTable change a single page and also update the tables
 * list, which SetTables leaves untouched.
 */
using System.Collections.Generic;
using Cysalix.DataExchange.Core;

namespace Cysalix.Controls.DataExchange.IDataContainerViewer
{
    internal class IDataContianerViewerPresenter
    {
        readonly IDataContainerViewer view;
        readonly List<ITable> tables = new List<ITable>();

        public IDataContianerViewerPresenter(IDataContainerViewer view)
        {
            this.view = view;
        }


        public void AddTable(ITable table)
        {
            tables.Add(table);
            view.AddTablePage(table);
        }

        public void RemoveTable(ITable table)
        {
            tables.Remove(table);
            view.RemoveTablePage(table);
        }
        
        public void SetTables(IDataContainer container)
        {
            //clear all pages first
            view.ClearPages();
            //loop all tables in container and add them back
            foreach (var table in container.Tables)
            {
                view.AddTablePage(table);   
            }
        }
    }
}
