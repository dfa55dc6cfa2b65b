/*
 * Raster formats, from Rgba (0) and Rgb (1) through the integer widths to Float (6).
 */
namespace Daldatec.Engine
{
    public enum RasterFormat
    {
        Float = 6,
        Int1Bit = 5,
        Int8Bit = 4,
        Int16Bit = 3,
        Int32Bit = 2,
        Rgb = 1,
        Rgba = 0
    }
}
