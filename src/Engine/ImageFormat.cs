/*
 * Image formats Bmp, Gif, Jpeg, Png and Tiff, numbered 0 to 4.
 */
namespace Daldatec.Engine
{
    public enum ImageFormat
    {
        Tiff = 4,
        Png = 3,
        Jpeg = 2,
        Gif = 1,
        Bmp = 0
    }
}
