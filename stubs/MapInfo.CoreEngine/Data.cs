// Stand-in for MapInfo MapXtreme's data model (MapInfo.Data: tables, columns, features, result sets,
// MI ADO connections and commands), held in memory. An MI ADO connection opens through the engine
// session, which has no licence here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using MapInfo.Geometry;

namespace MapInfo.Data
{
    public enum MIDbType
    {
        Object,
        Geometry,
        String
    }

    public class Column
    {
        public string Alias { get; set; }

        public MIDbType DataType { get; set; }
    }

    public class GeometryColumn : Column
    {
        public GeometryColumn(CoordSys coordSys)
        {
            CoordSys = coordSys;
            DataType = MIDbType.Geometry;
        }

        public CoordSys CoordSys { get; private set; }
    }

    public class TableInfo
    {
        public TableInfo(string alias)
        {
            Alias = alias;
            Columns = new List<Column>();
        }

        public string Alias { get; private set; }

        public List<Column> Columns { get; private set; }
    }

    /// <summary>The description of a table held in memory only.</summary>
    public class TableInfoMemTable : TableInfo
    {
        public TableInfoMemTable(string alias)
            : base(alias)
        {
        }

        public bool Temporary { get; set; }
    }

    public class Table
    {
        public Table(TableInfo tableInfo)
        {
            TableInfo = tableInfo;
            Features = new List<Feature>();
        }

        public TableInfo TableInfo { get; private set; }

        public string Alias
        {
            get { return TableInfo.Alias; }
        }

        internal List<Feature> Features { get; private set; }
    }

    /// <summary>A row of a table: its geometry and its column values by alias.</summary>
    public class Feature
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        public Feature(FeatureGeometry geometry)
        {
            Geometry = geometry;
        }

        public FeatureGeometry Geometry { get; private set; }

        public object this[string column]
        {
            get { object value; return values.TryGetValue(column, out value) ? value : null; }
            set { values[column] = value; }
        }
    }

    public interface IFeatureEnumerator : IEnumerator
    {
    }

    public interface IResultSetFeatureCollection
    {
        int Count { get; }

        Feature this[int index] { get; }

        Table BaseTable { get; }

        /// <summary>The rectangle around all the features; null when there are none.</summary>
        Envelope Envelope { get; }

        IFeatureEnumerator GetFeatureEnumerator();
    }

    internal sealed class ResultSetFeatureCollection : IResultSetFeatureCollection
    {
        private readonly List<Feature> features;

        public ResultSetFeatureCollection(Table baseTable, IEnumerable<Feature> features)
        {
            BaseTable = baseTable;
            this.features = features.ToList();
        }

        public int Count
        {
            get { return features.Count; }
        }

        public Feature this[int index]
        {
            get { return features[index]; }
        }

        public Table BaseTable { get; private set; }

        public Envelope Envelope
        {
            get
            {
                var bounds = features.Where(f => f.Geometry != null).Select(f => f.Geometry.Bounds).ToList();
                if (bounds.Count == 0) return null;
                return new Envelope(new DRect(new DPoint(bounds.Min(b => b.x1), bounds.Min(b => b.y1)),
                    new DPoint(bounds.Max(b => b.x2), bounds.Max(b => b.y2))));
            }
        }

        public IFeatureEnumerator GetFeatureEnumerator()
        {
            return new Enumerator(features.GetEnumerator());
        }

        private sealed class Enumerator : IFeatureEnumerator
        {
            private IEnumerator<Feature> inner;

            public Enumerator(IEnumerator<Feature> inner)
            {
                this.inner = inner;
            }

            public object Current
            {
                get { return inner.Current; }
            }

            public bool MoveNext()
            {
                return inner.MoveNext();
            }

            public void Reset()
            {
                inner.Reset();
            }
        }
    }

    /// <summary>An MI ADO connection to the engine's catalog.</summary>
    public sealed class MIConnection : IDisposable
    {
        public bool IsOpen { get; private set; }

        public void Open()
        {
            var session = MapInfo.Engine.Session.Current;
            // Opening only checks that an engine session exists and makes no catalog connection,
            // unlike MapXtreme, whose Open connects to the catalog.
            IsOpen = session != null;
        }

        public void Close()
        {
            IsOpen = false;
        }

        public MICommand CreateCommand()
        {
            return new MICommand(this);
        }

        public void Dispose()
        {
            Close();
        }
    }

    public sealed class MIParameter
    {
        public MIParameter(string name, MIDbType type)
        {
            ParameterName = name;
            DbType = type;
        }

        public string ParameterName { get; private set; }

        public MIDbType DbType { get; private set; }

        public object Value { get; set; }
    }

    public sealed class MIParameterCollection : List<MIParameter>
    {
        public MIParameter Add(string name, MIDbType type)
        {
            var parameter = new MIParameter(name, type);
            Add(parameter);
            return parameter;
        }
    }

    /// <summary>An MI SQL command; it runs only on an open connection.</summary>
    public sealed class MICommand : IDisposable
    {
        private readonly MIConnection connection;

        internal MICommand(MIConnection connection)
        {
            this.connection = connection;
            Parameters = new MIParameterCollection();
        }

        public string CommandText { get; set; }

        public MIParameterCollection Parameters { get; private set; }

        public void Prepare()
        {
            // Only checks that the connection is open here; the statement is not parsed or
            // compiled.
            RequireOpen();
        }

        public int ExecuteNonQuery()
        {
            RequireOpen();
            // Always throws once the connection is open, unlike MapXtreme, which runs the
            // statement and returns the number of rows it affected.
            throw new NotSupportedException("MI SQL is run by the MapXtreme engine, which is not available here.");
        }

        /// <summary>The features a Select command finds.</summary>
        public IResultSetFeatureCollection ExecuteFeatureCollection()
        {
            RequireOpen();
            // Always throws here, so no result set is ever returned; MapXtreme runs the Select and
            // returns its features.
            throw new NotSupportedException("MI SQL is run by the MapXtreme engine, which is not available here.");
        }

        public void Dispose()
        {
        }

        private void RequireOpen()
        {
            if (!connection.IsOpen) throw new InvalidOperationException("The MI ADO connection is not open.");
        }
    }
}
