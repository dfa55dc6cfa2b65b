/*
 * Tool moves happen in the object's CRS (0) or on the earth (1).
 */
namespace Daldatec.Engine
{
    public enum ToolMoveMode
    {
        OnEarth = 1,
        InObjectCrs = 0
    }
}
