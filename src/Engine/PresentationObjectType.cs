/*
 * Kinds of presentation objects numbered 0 to 8, with Unknown as 0; the declaration order differs
 * from the numeric order.
 */
namespace Daldatec.Engine
{
    public enum PresentationObjectType
    {
        Mesh = 6,
        Raster = 5,
        Line = 3,
        Unknown = 0,
        Polygon = 4,
        CustomVisualizer = 8,
        PointVisualizerSet = 7,
        Symbol = 1,
        Text = 2
    }
}
