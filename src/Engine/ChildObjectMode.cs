/*
 * Whether child objects come from the top level only (0) or from all levels (1).
 */
namespace Daldatec.Engine
{
    public enum ChildObjectMode
    {
        AllLevels = 1,
        TopLevel = 0
    }
}
