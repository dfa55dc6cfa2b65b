/*
 * Grid axis directions, with North 1, South 2, East 3, West 4 and 0 for unknown.
 */
namespace Daldatec.Engine
{
    public enum CrsAxisDirection
    {
        GridWest = 4,
        GridEast = 3,
        GridSouth = 2,
        GridNorth = 1,
        UnknownDirection = 0
    }
}
