// Stand-in for ArcGIS Engine's geodatabase model (ESRI.ArcGIS.Geodatabase, ESRI.ArcGIS.DataSourcesFile):
// in-memory feature classes (a shapefile's features and attributes, read through NetTopologySuite) and
// query filters, whose where clauses are evaluated on the attributes; opening workspaces, checking fields
// and converting data need the engine runtime, which is not initialised here.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Geometry;

namespace ESRI.ArcGIS.Geodatabase
{
    public enum esriDatasetType
    {
        esriDTFeatureClass
    }

    public interface IQueryFilter
    {
        string WhereClause { get; set; }
    }

    public class QueryFilterClass : IQueryFilter
    {
        public string WhereClause { get; set; }
    }

    public interface IGeometryDef
    {
        esriGeometryType GeometryType { get; }
    }

    public interface IGeometryDefEdit
    {
        ISpatialReference SpatialReference_2 { set; }
    }

    public interface IField
    {
        string Name { get; }

        string AliasName { get; }

        IGeometryDef GeometryDef { get; }
    }

    public interface IFields
    {
        int FieldCount { get; }

        IField get_Field(int index);

        int FindField(string name);

        int FindFieldByAliasName(string name);
    }

    public interface ITable
    {
        string OIDFieldName { get; }

        IRow GetRow(int oid);
    }

    public interface IObjectClass
    {
        string AliasName { get; }
    }

    public interface IRow
    {
        int OID { get; }

        ITable Table { get; }

        object get_Value(int index);
    }

    public interface IFeature : IRow
    {
        IGeometry Shape { get; }

        IObjectClass Class { get; }
    }

    public interface IFeatureCursor
    {
        IFeature NextFeature();
    }

    public interface IEnumFeature
    {
        IFeature Next();

        void Reset();
    }

    public interface IEnumIDs
    {
        /// <summary>The next object ID, or -1 after the last.</summary>
        int Next();

        void Reset();
    }

    public interface ISelectionSet
    {
        IEnumIDs IDs { get; }

        int Count { get; }
    }

    public interface ISelectionSet2 : ISelectionSet
    {
    }

    public interface IFeatureClass : IObjectClass, ITable
    {
        IFields Fields { get; }

        string ShapeFieldName { get; }

        int FindField(string name);

        IFeature GetFeature(int id);

        IFeatureCursor Search(IQueryFilter filter, bool recycling);
    }

    public interface IDataset
    {
        string Name { get; }

        IName FullName { get; }
    }

    public interface IWorkspaceName : IName
    {
        string PathName { get; set; }
    }

    public interface IDatasetName : IName
    {
        string Name { get; set; }

        IWorkspaceName WorkspaceName { get; set; }
    }

    public interface IFeatureDatasetName : IDatasetName
    {
    }

    public interface IFeatureClassName : IDatasetName
    {
        IFeatureDatasetName FeatureDatasetName { get; }
    }

    public class FeatureClassNameClass : IFeatureClassName
    {
        public string Name { get; set; }

        public IWorkspaceName WorkspaceName { get; set; }

        public IFeatureDatasetName FeatureDatasetName
        {
            get { return null; }
        }
    }

    public interface IEnumDatasetName
    {
        IDatasetName Next();
    }

    public interface IWorkspace
    {
        IEnumDatasetName get_DatasetNames(esriDatasetType datasetType);
    }

    public interface IFeatureWorkspace
    {
        IFeatureClass OpenFeatureClass(string name);
    }

    public interface IWorkspaceFactory
    {
        IWorkspace OpenFromFile(string fileName, int hWnd);
    }

    public interface IEnumFieldError
    {
    }

    public interface IFieldChecker
    {
        IWorkspace InputWorkspace { get; set; }

        IWorkspace ValidateWorkspace { get; set; }

        void Validate(IFields fields, out IEnumFieldError error, out IFields fixedFields);
    }

    public class FieldCheckerClass : IFieldChecker
    {
        public IWorkspace InputWorkspace { get; set; }

        public IWorkspace ValidateWorkspace { get; set; }

        public void Validate(IFields fields, out IEnumFieldError error, out IFields fixedFields)
        {
            throw Runtime.NotInitialized("Field checking");
        }
    }

    public interface IInvalidObjectInfo
    {
        int InvalidObjectID { get; }
    }

    public interface IEnumInvalidObject
    {
        IInvalidObjectInfo Next();

        void Reset();
    }

    public interface IFeatureDataConverter
    {
        IEnumInvalidObject ConvertFeatureClass(IFeatureClassName inputDatasetName, IQueryFilter inputQueryFilter,
            IFeatureDatasetName outputFDatasetName, IFeatureClassName outputFClassName, IGeometryDef outputGeometryDef,
            IFields outputFields, string configKey, int flushInterval, int parentHWnd);
    }

    public class FeatureDataConverterClass : IFeatureDataConverter
    {
        public IEnumInvalidObject ConvertFeatureClass(IFeatureClassName inputDatasetName, IQueryFilter inputQueryFilter,
            IFeatureDatasetName outputFDatasetName, IFeatureClassName outputFClassName, IGeometryDef outputGeometryDef,
            IFields outputFields, string configKey, int flushInterval, int parentHWnd)
        {
            throw Runtime.NotInitialized("Feature class conversion");
        }
    }

    /// <summary>The fields of an in-memory feature class.</summary>
    internal sealed class MemoryFields : IFields
    {
        private readonly List<IField> fields = new List<IField>();

        public int FieldCount
        {
            get { return fields.Count; }
        }

        public IField get_Field(int index)
        {
            return fields[index];
        }

        public int FindField(string name)
        {
            return fields.FindIndex(f => string.Equals(f.Name, name, StringComparison.OrdinalIgnoreCase));
        }

        public int FindFieldByAliasName(string name)
        {
            return fields.FindIndex(f => string.Equals(f.AliasName, name, StringComparison.OrdinalIgnoreCase));
        }

        internal void Add(IField field)
        {
            fields.Add(field);
        }
    }

    /// <summary>A field named as its alias; the shape field carries its geometry type.</summary>
    internal sealed class MemoryField : IField, IGeometryDef
    {
        private readonly esriGeometryType? geometryType;

        public MemoryField(string name, esriGeometryType? geometryType = null)
        {
            Name = name;
            this.geometryType = geometryType;
        }

        public string Name { get; private set; }

        public string AliasName
        {
            get { return Name; }
        }

        public IGeometryDef GeometryDef
        {
            get { return geometryType.HasValue ? this : null; }
        }

        public esriGeometryType GeometryType
        {
            get { return geometryType.GetValueOrDefault(); }
        }
    }

    /// <summary>A row of a memory feature class: FID, Shape, then the attribute values.</summary>
    internal sealed class MemoryFeature : IFeature
    {
        private readonly MemoryFeatureClass featureClass;
        private readonly DataRow attributes;

        public MemoryFeature(MemoryFeatureClass featureClass, int oid, IGeometry shape, DataRow attributes)
        {
            this.featureClass = featureClass;
            OID = oid;
            Shape = shape;
            this.attributes = attributes;
        }

        public int OID { get; private set; }

        public IGeometry Shape { get; private set; }

        public ITable Table
        {
            get { return featureClass; }
        }

        public IObjectClass Class
        {
            get { return featureClass; }
        }

        public object get_Value(int index)
        {
            if (index == 0) return OID;
            if (index == 1) return Shape;
            object value = attributes[index - 2];
            return value is DBNull ? null : value;
        }
    }

    /// <summary>
    /// A feature class held in memory: the features and attributes of a shapefile (read through
    /// NetTopologySuite), or none for other sources. A query filter's where clause is evaluated on
    /// the attributes as a DataTable filter expression.
    /// </summary>
    internal sealed class MemoryFeatureClass : IFeatureClass, IDataset, IGeoDataset
    {
        private readonly MemoryFields fields = new MemoryFields();
        private readonly DataTable attributes = new DataTable();
        private readonly List<MemoryFeature> features = new List<MemoryFeature>();

        public MemoryFeatureClass(string name)
        {
            Name = name;
            fields.Add(new MemoryField(OIDFieldName));
        }

        /// <summary>The shapefile's features, their OIDs counted from 0 in file order.</summary>
        public static MemoryFeatureClass FromShapefile(string path)
        {
            var featureClass = new MemoryFeatureClass(System.IO.Path.GetFileNameWithoutExtension(path));
            var shapeType = NetTopologySuite.IO.Esri.Shapefile.GetShapeType(path);
            featureClass.fields.Add(new MemoryField(featureClass.ShapeFieldName, ToGeometryType(shapeType)));
            var read = NetTopologySuite.IO.Esri.Shapefile.ReadAllFeatures(path);
            // Fields come from the first feature's attributes, so a shapefile with no features
            // gets only FID and Shape. ArcGIS reads the fields from the .dbf header even when it
            // holds no records.
            foreach (string name in read.Length > 0 ? read[0].Attributes.GetNames() : new string[0])
            {
                featureClass.fields.Add(new MemoryField(name));
                featureClass.attributes.Columns.Add(name, read.Select(f => f.Attributes[name]).FirstOrDefault(v => v != null)?.GetType() ?? typeof(string));
            }
            foreach (var feature in read)
            {
                DataRow row = featureClass.attributes.Rows.Add(featureClass.attributes.Columns.Cast<DataColumn>()
                    .Select(c => feature.Attributes[c.ColumnName] ?? DBNull.Value).ToArray());
                featureClass.features.Add(new MemoryFeature(featureClass, featureClass.features.Count, ToShape(feature.Geometry), row));
            }
            return featureClass;
        }

        private static esriGeometryType ToGeometryType(NetTopologySuite.IO.Esri.ShapeType shapeType)
        {
            string name = shapeType.ToString();
            if (name.StartsWith("MultiPoint")) return esriGeometryType.esriGeometryMultipoint;
            if (name.StartsWith("Point")) return esriGeometryType.esriGeometryPoint;
            if (name.StartsWith("PolyLine")) return esriGeometryType.esriGeometryPolyline;
            if (name.StartsWith("Polygon")) return esriGeometryType.esriGeometryPolygon;
            return esriGeometryType.esriGeometryNull;
        }

        /// <summary>
        /// Only a point keeps its coordinates. A line, polygon or multipart shape keeps only its
        /// type and its bounding envelope, with no vertices, unlike ArcGIS, whose shapes carry the
        /// full geometry.
        /// </summary>
        private static IGeometry ToShape(NetTopologySuite.Geometries.Geometry geometry)
        {
            var point = geometry as NetTopologySuite.Geometries.Point;
            if (point != null) return new PointClass { X = point.X, Y = point.Y };
            var envelope = new EnvelopeClass();
            if (geometry == null || geometry.IsEmpty) return new MemoryShape(esriGeometryType.esriGeometryNull, envelope);
            envelope.PutCoords(geometry.EnvelopeInternal.MinX, geometry.EnvelopeInternal.MinY, geometry.EnvelopeInternal.MaxX, geometry.EnvelopeInternal.MaxY);
            return new MemoryShape(geometry is NetTopologySuite.Geometries.IPolygonal ? esriGeometryType.esriGeometryPolygon
                : geometry is NetTopologySuite.Geometries.ILineal ? esriGeometryType.esriGeometryPolyline : esriGeometryType.esriGeometryMultipoint, envelope);
        }

        public string Name { get; private set; }

        public string AliasName
        {
            get { return Name; }
        }

        public IFields Fields
        {
            get { return fields; }
        }

        public string ShapeFieldName
        {
            get { return "Shape"; }
        }

        public string OIDFieldName
        {
            get { return "FID"; }
        }

        public IName FullName
        {
            // Always null here. In ArcGIS, a dataset's FullName is the name object that locates
            // and reopens it, so code that reads a workspace or path through it gets nothing from
            // this class.
            get { return null; }
        }

        public ISpatialReference SpatialReference
        {
            // Always null, even for a shapefile with a projection file. In ArcGIS this gives the
            // dataset's spatial reference, an unknown one when none is defined.
            get { return null; }
        }

        public int FindField(string name)
        {
            return fields.FindField(name);
        }

        public IFeature GetFeature(int id)
        {
            // An ID outside 0 to Count-1 gives null here, and SelectedFeatures relies on that to
            // drop such IDs. ArcGIS throws when no row has the requested object ID.
            return id >= 0 && id < features.Count ? features[id] : null;
        }

        public IRow GetRow(int oid)
        {
            return GetFeature(oid);
        }

        /// <summary>The features whose attributes meet the filter's where clause (all without one).</summary>
        public IFeatureCursor Search(IQueryFilter filter, bool recycling)
        {
            // The recycling flag is ignored: the cursor always hands out the stored MemoryFeature
            // objects, whereas ArcGIS, with recycling true, reuses one feature object that each
            // NextFeature overwrites. The clause runs against the attribute table, which has no
            // FID or Shape column, so, unlike ArcGIS, a clause naming FID makes DataTable.Select
            // throw.
            string where = filter == null ? null : filter.WhereClause;
            IEnumerable<MemoryFeature> found = string.IsNullOrEmpty(where) ? features
                : attributes.Select(where).Select(row => features[attributes.Rows.IndexOf(row)]);
            return new Cursor(found.OrderBy(f => f.OID).GetEnumerator());
        }

        private sealed class Cursor : IFeatureCursor
        {
            private readonly IEnumerator<MemoryFeature> features;

            public Cursor(IEnumerator<MemoryFeature> features)
            {
                this.features = features;
            }

            public IFeature NextFeature()
            {
                return features.MoveNext() ? features.Current : null;
            }
        }
    }
}

namespace ESRI.ArcGIS.DataSourcesFile
{
    using ESRI.ArcGIS.Geodatabase;

    public class ShapefileWorkspaceFactoryClass : IWorkspaceFactory
    {
        public IWorkspace OpenFromFile(string fileName, int hWnd)
        {
            throw Runtime.NotInitialized("Shapefile workspace " + fileName);
        }
    }
}
