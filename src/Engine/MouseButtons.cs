/*
 * Bit flags for mouse buttons so that presses combine: Left 1, Right 2, Middle 4, X1 8 and X2 16.
 */
namespace Daldatec.Engine
{
    using System;

    [Flags]
    public enum MouseButtons
    {
        Right = 2,
        Left = 1,
        None = 0,
        X2 = 16,
        X1 = 8,
        Middle = 4,
    }
}
