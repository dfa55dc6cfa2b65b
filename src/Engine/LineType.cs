/*
 * Line path types: great circle (0), its approximation (1) or rhumb line (2).
 */
namespace Daldatec.Engine
{
    public enum LineType
    {
        RhumbLine = 2,
        GreatCircleApprox = 1,
        GreatCircle = 0
    }
}
