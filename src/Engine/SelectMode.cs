/*
 * A selection either replaces (0) or adds to (1) the current selection.
 */
namespace Daldatec.Engine
{
    public enum SelectMode
    {
        Replace = 0,
        Add = 1,
    }
}
