// Stand-in for MapInfo MapXtreme's geometry types (MapInfo.Geometry): points, rectangles, envelopes,
// coordinate systems and distances, as plain values.
namespace MapInfo.Geometry
{
    public enum GeometryType
    {
        Point
    }

    public enum DistanceUnit
    {
        Meter,
        Kilometer,
        Mile,
        Foot
    }

    public struct DPoint
    {
        public double x;
        public double y;

        public DPoint(double x, double y)
        {
            this.x = x;
            this.y = y;
        }
    }

    public struct DRect
    {
        public double x1;
        public double y1;
        public double x2;
        public double y2;

        public DRect(DPoint corner1, DPoint corner2)
        {
            x1 = corner1.x;
            y1 = corner1.y;
            x2 = corner2.x;
            y2 = corner2.y;
        }
    }

    /// <summary>A coordinate system, named.</summary>
    public class CoordSys
    {
        public CoordSys(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }

    public class Distance
    {
        public Distance(double value, DistanceUnit unit)
        {
            Value = value;
            Unit = unit;
        }

        public double Value { get; private set; }

        public DistanceUnit Unit { get; private set; }
    }

    /// <summary>The geometry of a feature: its type, bounds and centroid.</summary>
    public class FeatureGeometry
    {
        public FeatureGeometry(CoordSys coordSys, GeometryType type, DRect bounds)
        {
            CoordSys = coordSys;
            Type = type;
            Bounds = bounds;
        }

        public CoordSys CoordSys { get; private set; }

        public GeometryType Type { get; private set; }

        public DRect Bounds { get; private set; }

        public DPoint Centroid
        {
            // The middle of the bounds here, which equals a point's own position; for other shapes
            // MapXtreme computes a true centroid instead.
            get { return new DPoint((Bounds.x1 + Bounds.x2) / 2, (Bounds.y1 + Bounds.y2) / 2); }
        }
    }

    public class Point : FeatureGeometry
    {
        public Point(CoordSys coordSys, DPoint point)
            : base(coordSys, GeometryType.Point, new DRect(point, point))
        {
        }
    }

    public class Envelope
    {
        public Envelope(DRect bounds)
        {
            Bounds = bounds;
        }

        public DRect Bounds { get; private set; }
    }
}
