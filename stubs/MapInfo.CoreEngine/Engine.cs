// Stand-in for MapInfo MapXtreme's engine session (MapInfo.Engine: Session, Catalog, Selections).
// MapXtreme is licensed per machine and no licence is available here: the session, through which
// every table, selection and MI ADO connection is reached, fails to start and says so.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using MapInfo.Data;

namespace MapInfo.Engine
{
    public sealed class Session
    {
        private Session()
        {
            Catalog = new Catalog();
            Selections = new Selections();
        }

        /// <summary>The engine session; MapXtreme's licence check runs here and finds no licence.</summary>
        public static Session Current
        {
            get { throw new InvalidOperationException("MapInfo MapXtreme is not licensed on this machine: the engine session cannot start."); }
        }

        public Catalog Catalog { get; private set; }

        public Selections Selections { get; private set; }

        public SearchPath TableSearchPath { get; set; }
    }

    public sealed class SearchPath
    {
        public SearchPath(string path)
        {
            Path = path;
        }

        public string Path { get; private set; }
    }

    /// <summary>The open tables, by alias.</summary>
    public sealed class Catalog : IEnumerable<Table>
    {
        private readonly List<Table> tables = new List<Table>();

        public Table GetTable(string alias)
        {
            return tables.FirstOrDefault(t => string.Equals(t.Alias, alias, StringComparison.OrdinalIgnoreCase));
        }

        public Table CreateTable(TableInfo tableInfo)
        {
            var table = new Table(tableInfo);
            tables.Add(table);
            return table;
        }

        public IEnumerator<Table> GetEnumerator()
        {
            return tables.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public sealed class Selections
    {
        internal Selections()
        {
            DefaultSelection = new Selection();
        }

        public Selection DefaultSelection { get; private set; }
    }

    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);

    public class SelectionChangedEventArgs : EventArgs
    {
        public SelectionChangedEventArgs(IResultSetFeatureCollection features)
        {
            Features = features;
        }

        public IResultSetFeatureCollection Features { get; private set; }
    }

    /// <summary>The selected features; every change raises SelectionChangedEvent.</summary>
    public sealed class Selection
    {
        private readonly List<IResultSetFeatureCollection> sets = new List<IResultSetFeatureCollection>();

        public event SelectionChangedEventHandler SelectionChangedEvent;

        public void Clear()
        {
            sets.Clear();
            Changed(new ResultSetFeatureCollection(null, Enumerable.Empty<Feature>()));
        }

        public void Add(IResultSetFeatureCollection features)
        {
            sets.Add(features);
            Changed(features);
        }

        private void Changed(IResultSetFeatureCollection features)
        {
            if (SelectionChangedEvent != null) SelectionChangedEvent(this, new SelectionChangedEventArgs(features));
        }
    }
}
