/*
 * Combination modes for a visualization operator: Append, Prepend, Replace, Merge or
 * ExtendedMerge, numbered 0 to 4.
 */
namespace Daldatec.Engine
{
    public enum VisualizationOperatorMode
    {
        Replace = 2,
        ExtendedMerge = 4,
        Merge = 3,
        Prepend = 1,
        Append = 0
    }
}
