/*
 * Well-known text flavor, one of two named values, 0 or 1.
 */
namespace Daldatec.Engine
{
    public enum WellKnownTextFlavor
    {
        EsriWellKnownText = 1,
        OgrWellKnownText = 0
    }
}
