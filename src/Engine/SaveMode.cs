/*
 * Save mode: Default (0) or IncludeFeatures (1).
 */
namespace Daldatec.Engine
{
    public enum SaveMode
    {
        IncludeFeatures = 1,
        Default = 0
    }
}
