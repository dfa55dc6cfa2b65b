/*
 * How a direction map is applied along U and V, combining fit and tile, numbered 0 to 3.
 */
namespace Daldatec.Engine
{
    public enum DirectionMapApplierType
    {
        TileVTileU = 3,
        TileUTileV = 2,
        FitVTileU = 1,
        FitUTileV = 0
    }
}
