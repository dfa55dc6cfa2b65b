/*
 * Legend polygon shapes: Rectangular, Settlement, Lake, Shore or River, numbered 0 to 4.
 */
namespace Daldatec.Engine
{
    public enum LegendPolygonType
    {
        River = 4,
        Shore = 3,
        Lake = 2,
        Settlement = 1,
        Rectangular = 0
    }
}
