/*
 * Cursor shapes numbered 0 to 11 with no gaps; Default is 0 and None is 1, followed by the
 * tool-specific cursors.
 */
namespace Daldatec.Engine
{
    public enum Cursor
    {
        RectangleSelect = 11,
        CreateFeature = 10,
        RemoveNode = 9,
        AddNode = 8,
        MoveNode = 7,
        MoveFeature = 6,
        SelectFeature = 5,
        Rotate = 4,
        Zoom = 3,
        Pan = 2,
        None = 1,
        Default = 0
    }
}
