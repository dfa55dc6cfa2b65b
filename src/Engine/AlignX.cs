/*
 * Horizontal alignment choices with explicit values that are not contiguous; None is 7.
 */
namespace Daldatec.Engine
{
    public enum AlignX
    {
        None = 7,
        Right = 2,
        Left = 0,
        Middle = 6
    }
}
