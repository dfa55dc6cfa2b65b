/*
 * Picking support level: None, Default or Extended, numbered 0 to 2.
 */
namespace Daldatec.Engine
{
    public enum PickingSupport
    {
        None = 0,
        Default = 1,
        Extended = 2
    }
}
