/*
 * Polygon clip operations: Intersection, Difference, Union and Xor, numbered 0 to 3.
 */
namespace Daldatec.Engine
{
    public enum PolygonClipOperation
    {
        Union = 2,
        Difference = 1,
        Xor = 3,
        Intersection = 0
    }
}
