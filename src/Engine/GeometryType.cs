/*
 * Geometry kinds numbered 0 to 8, with the single forms first and the multi forms from 5 onward.
 */
namespace Daldatec.Engine
{
    public enum GeometryType
    {
        MultiGeometry = 8,
        MultiPolygon = 7,
        MultiLine = 6,
        MultiPoint = 5,
        Raster = 4,
        Mesh = 3,
        Line = 1,
        Point = 0,
        Polygon = 2
    }
}
