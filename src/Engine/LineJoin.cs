/*
 * Line joins: Miter, Round or Bevel, numbered 0 to 2.
 */
namespace Daldatec.Engine
{
    public enum LineJoin
    {
        Bevel = 2,
        Round = 1,
        Miter = 0
    }
}
