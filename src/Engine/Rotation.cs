/*
 * Rotation modes, from Fixed (0) through Rotated, Up and FlipUp to FixedToView (4).
 */
namespace Daldatec.Engine
{
    public enum Rotation
    {
        FixedToView = 4,
        FlipUp = 3,
        Up = 2,
        Rotated = 1,
        Fixed = 0
    }
}
