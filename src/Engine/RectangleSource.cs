/*
 * Source of a rectangle: the update area (0), the view area (1) or an argument (2).
 */
namespace Daldatec.Engine
{
    public enum RectangleSource
    {
        ViewArea = 1,
        UpdateArea = 0,
        Argument = 2
    }
}
