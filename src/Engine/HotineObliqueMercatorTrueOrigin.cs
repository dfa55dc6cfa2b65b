/*
 * Hotine oblique Mercator origin: the central point (0) or the natural origin near the equator
 * (1).
 */
namespace Daldatec.Engine
{
    public enum HotineObliqueMercatorTrueOrigin
    {
        HotineNaturalOriginNearEquator = 1,
        CentralPoint = 0
    }
}
