/*
 * Legend line drawn straight (0) or curved (1).
 */
namespace Daldatec.Engine
{
    public enum LegendLineType
    {
        Curved = 1,
        Straight = 0
    }
}
