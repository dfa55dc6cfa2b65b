/*
 * Line end caps: Butt, Round or Square, numbered 0 to 2.
 */
namespace Daldatec.Engine
{
    public enum LineCap
    {
        Square = 2,
        Round = 1,
        Butt = 0
    }
}
