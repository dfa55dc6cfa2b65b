/*
 * Line clipping keeps the intersection (0) or the difference (1).
 */
namespace Daldatec.Engine
{
    public enum LineClipOperation
    {
        Difference = 1,
        Intersection = 0
    }
}
