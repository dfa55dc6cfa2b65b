/*
 * The overview tool updates continuously (0) or only on mouse up (1).
 */
namespace Daldatec.Engine
{
    public enum OverviewToolUpdateMode
    {
        OnMouseUp = 1,
        Continuous = 0
    }
}
