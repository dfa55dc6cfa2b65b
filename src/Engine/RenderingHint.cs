/*
 * Rendering hint flags; besides None, MovingMap (1) is the only hint.
 */
namespace Daldatec.Engine
{
    using System;

    [Flags]
    public enum RenderingHint
    {
        None = 0,
        MovingMap = 1
    }
}
