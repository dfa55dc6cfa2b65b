/*
 * View owned by the application (0) or by the map control (1).
 */
namespace Daldatec.Engine
{
    public enum ViewOwnership
    {
        MapControl = 1,
        Application = 0
    }
}
