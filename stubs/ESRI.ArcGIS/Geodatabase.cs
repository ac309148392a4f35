// Stand-in for ArcGIS Engine's geodatabase model (ESRI.ArcGIS.Geodatabase, ESRI.ArcGIS.DataSourcesFile):
// in-memory feature classes and query filters; opening workspaces, checking fields
// and converting data need the engine runtime, which is not initialised here.
using System;
using System.Collections.Generic;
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
    }

    /// <summary>A feature class held in memory; no engine reads features into it here, so it has none.</summary>
    internal sealed class MemoryFeatureClass : IFeatureClass, IDataset, IGeoDataset
    {
        private readonly MemoryFields fields = new MemoryFields();

        public MemoryFeatureClass(string name)
        {
            Name = name;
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
            get { return null; }
        }

        public ISpatialReference SpatialReference
        {
            get { return null; }
        }

        public int FindField(string name)
        {
            return fields.FindField(name);
        }

        public IFeature GetFeature(int id)
        {
            return null;
        }

        public IRow GetRow(int oid)
        {
            return GetFeature(oid);
        }

        public IFeatureCursor Search(IQueryFilter filter, bool recycling)
        {
            return new EmptyCursor();
        }

        private sealed class EmptyCursor : IFeatureCursor
        {
            public IFeature NextFeature()
            {
                return null;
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
