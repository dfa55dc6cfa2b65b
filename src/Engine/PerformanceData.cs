/*
 * Flags that select performance data: Draw 1 and Load 2, with All as their union, 3.
 */
namespace Daldatec.Engine
{
    using System;

    [Flags]
    public enum PerformanceData
    {
        Load = 2,
        None = 0,
        All = Load | Draw,
        Draw = 1,
    }
}
