/*
 * Builds a single-point SqlGeometry with the given SRID from coordinates given as text, then runs
 * MakeValid on it.
 */
using Microsoft.SqlServer.Types;

namespace myDataWebService.Engine.Helpers
{
    public class GeometryHelper
    {
        public static SqlGeometry ParseToPointGeometry(string xPoint, string yPoint, int srid)
        {
            // A value that fails to parse leaves its coordinate at 0, so ("abc", "5") yields the
            // point (0, 5).
            double.TryParse(xPoint, out double x);
            double.TryParse(yPoint, out double y);

            var geoBuilder = new SqlGeometryBuilder();
            geoBuilder.SetSrid(srid);
            geoBuilder.BeginGeometry(Microsoft.SqlServer.Types.OpenGisGeometryType.Point);
            geoBuilder.BeginFigure(x, y);
            geoBuilder.EndFigure();
            geoBuilder.EndGeometry();
            SqlGeometry toReturn = geoBuilder.ConstructedGeometry;
            toReturn = toReturn.MakeValid();
            return toReturn;
        }
    }
}
