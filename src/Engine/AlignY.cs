/*
 * Vertical alignment choices with explicit values that have gaps; Top is 0 and None is 100.
 */
namespace Daldatec.Engine
{
    public enum AlignY
    {
        None = 100,
        Bottom = 8,
        Top = 0,
        Center = 99,
        Baseline = 24
    }
}
