/*
 * Raster filters: Bilinear (0), Bicubic (1) or NearestNeighbor (2).
 */
namespace Daldatec.Engine
{
    public enum RasterFilter
    {
        NearestNeighbor = 2,
        Bicubic = 1,
        Bilinear = 0
    }
}
