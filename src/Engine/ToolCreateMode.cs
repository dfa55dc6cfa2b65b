/*
 * Feature creation modes numbered 0 to 5: point, the two line-segment forms, line, polygon and
 * custom.
 */
namespace Daldatec.Engine
{
    public enum ToolCreateMode
    {
        Custom = 5,
        Line = 3,
        Point = 0,
        Polygon = 4,
        LineSegmentDrag = 2,
        LineSegment = 1
    }
}
