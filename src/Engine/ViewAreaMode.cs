/*
 * View area adjusts to the drawable (0) or is kept exact (1).
 */
namespace Daldatec.Engine
{
    public enum ViewAreaMode
    {
        Exact = 1,
        AdjustToDrawable = 0
    }
}
