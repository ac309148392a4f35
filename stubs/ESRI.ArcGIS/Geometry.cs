// Stand-in for ArcGIS Engine's geometry (ESRI.ArcGIS.Geometry): envelopes and points as plain values;
// spatial references need the engine runtime, which is not initialised here.
using System;
using System.Collections.Generic;
using ESRI.ArcGIS.esriSystem;

namespace ESRI.ArcGIS.Geometry
{
    public enum esriGeometryType
    {
        esriGeometryNull,
        esriGeometryPoint,
        esriGeometryMultipoint,
        esriGeometryPolyline,
        esriGeometryPolygon,
        esriGeometryEnvelope
    }

    /// <summary>Projected coordinate systems by factory code (a few common ones).</summary>
    public enum esriSRProjCSType
    {
        esriSRProjCS_WGS1984WebMercatorMajorAuxSphere = 3857,
        esriSRProjCS_GDA1994MGA_Zone50 = 28350,
        esriSRProjCS_GDA1994MGA_Zone51 = 28351,
        esriSRProjCS_GDA1994MGA_Zone52 = 28352,
        esriSRProjCS_GDA1994MGA_Zone53 = 28353,
        esriSRProjCS_GDA1994MGA_Zone54 = 28354,
        esriSRProjCS_GDA1994MGA_Zone55 = 28355,
        esriSRProjCS_GDA1994MGA_Zone56 = 28356
    }

    public interface ISpatialReference
    {
        string Name { get; }
    }

    public interface ISpatialReferenceFactory3
    {
        ISpatialReference CreateProjectedCoordinateSystem(int factoryCode);
    }

    public class SpatialReferenceEnvironmentClass : ISpatialReferenceFactory3
    {
        public ISpatialReference CreateProjectedCoordinateSystem(int factoryCode)
        {
            // Always throws here, whatever the factory code; ArcGIS Engine returns the projected
            // coordinate system for a valid factory code.
            throw Runtime.NotInitialized("Spatial reference " + factoryCode);
        }
    }

    public interface IGeometry
    {
        esriGeometryType GeometryType { get; }

        IEnvelope Envelope { get; }

        bool IsEmpty { get; }

        ISpatialReference SpatialReference { get; set; }

        void Project(ISpatialReference newReferenceSystem);
    }

    public interface IGeoDataset
    {
        ISpatialReference SpatialReference { get; }
    }

    public interface IPoint : IGeometry
    {
        double X { get; set; }

        double Y { get; set; }
    }

    public interface IEnvelope : IGeometry
    {
        double XMin { get; }

        double YMin { get; }

        double XMax { get; }

        double YMax { get; }

        void Union(IEnvelope inEnvelope);

        void Expand(double dx, double dy, bool asRatio);

        void CenterAt(IPoint p);
    }

    public abstract class GeometryBase : IGeometry
    {
        public abstract esriGeometryType GeometryType { get; }

        public abstract IEnvelope Envelope { get; }

        public abstract bool IsEmpty { get; }

        public ISpatialReference SpatialReference { get; set; }

        public void Project(ISpatialReference newReferenceSystem)
        {
            // Always throws here and leaves the geometry unchanged; ArcGIS Engine reprojects the
            // geometry into the new spatial reference.
            throw Runtime.NotInitialized("Projection");
        }
    }

    public class PointClass : GeometryBase, IPoint
    {
        public double X { get; set; }

        public double Y { get; set; }

        public override esriGeometryType GeometryType
        {
            get { return esriGeometryType.esriGeometryPoint; }
        }

        public override bool IsEmpty
        {
            // A new PointClass has X and Y of zero here, so it is not empty; in ArcGIS Engine a
            // new point is empty until its coordinates are set.
            get { return double.IsNaN(X) || double.IsNaN(Y); }
        }

        public override IEnvelope Envelope
        {
            get
            {
                var envelope = new EnvelopeClass();
                envelope.PutCoords(X, Y, X, Y);
                return envelope;
            }
        }
    }

    /// <summary>A rectangle; a new one is empty until it is given coordinates or unioned with another.</summary>
    public class EnvelopeClass : GeometryBase, IEnvelope
    {
        private bool empty = true;

        public double XMin { get; private set; }

        public double YMin { get; private set; }

        public double XMax { get; private set; }

        public double YMax { get; private set; }

        public override esriGeometryType GeometryType
        {
            get { return esriGeometryType.esriGeometryEnvelope; }
        }

        public override bool IsEmpty
        {
            get { return empty; }
        }

        public override IEnvelope Envelope
        {
            get { return this; }
        }

        public void PutCoords(double xMin, double yMin, double xMax, double yMax)
        {
            XMin = Math.Min(xMin, xMax);
            YMin = Math.Min(yMin, yMax);
            XMax = Math.Max(xMin, xMax);
            YMax = Math.Max(yMin, yMax);
            empty = false;
        }

        public void Union(IEnvelope inEnvelope)
        {
            if (inEnvelope == null || inEnvelope.IsEmpty) return;
            if (empty) PutCoords(inEnvelope.XMin, inEnvelope.YMin, inEnvelope.XMax, inEnvelope.YMax);
            else PutCoords(Math.Min(XMin, inEnvelope.XMin), Math.Min(YMin, inEnvelope.YMin), Math.Max(XMax, inEnvelope.XMax), Math.Max(YMax, inEnvelope.YMax));
        }

        /// <summary>Grows by dx and dy on each side, or scales about the centre when asRatio.</summary>
        public void Expand(double dx, double dy, bool asRatio)
        {
            if (empty) return;
            double halfWidth = (XMax - XMin) / 2, halfHeight = (YMax - YMin) / 2;
            double cx = XMin + halfWidth, cy = YMin + halfHeight;
            if (asRatio) PutCoords(cx - halfWidth * dx, cy - halfHeight * dy, cx + halfWidth * dx, cy + halfHeight * dy);
            else PutCoords(XMin - dx, YMin - dy, XMax + dx, YMax + dy);
        }

        public void CenterAt(IPoint p)
        {
            double halfWidth = empty ? 0 : (XMax - XMin) / 2, halfHeight = empty ? 0 : (YMax - YMin) / 2;
            PutCoords(p.X - halfWidth, p.Y - halfHeight, p.X + halfWidth, p.Y + halfHeight);
        }
    }

    /// <summary>A line, polygon or multipoint shape, known here by its type and its envelope.</summary>
    internal sealed class MemoryShape : GeometryBase
    {
        private readonly esriGeometryType type;
        private readonly IEnvelope envelope;

        public MemoryShape(esriGeometryType type, IEnvelope envelope)
        {
            this.type = type;
            this.envelope = envelope;
        }

        public override esriGeometryType GeometryType
        {
            get { return type; }
        }

        public override IEnvelope Envelope
        {
            get { return envelope; }
        }

        public override bool IsEmpty
        {
            get { return envelope.IsEmpty; }
        }
    }
}
