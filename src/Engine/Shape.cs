/*
 * Shape choice: Rectangle (0) or Ellipse (1).
 */
namespace Daldatec.Engine
{
    public enum Shape
    {
        Rectangle = 0,
        Ellipse = 1
    }
}
