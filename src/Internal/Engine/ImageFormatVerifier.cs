/*
 * Checks that an ImageFormat value is Bmp, Gif, Jpeg, Png or Tiff; any other value, including an
 * integer cast to the enum, returns false.
 */
using Daldatec.Engine;

namespace Daldatec.Internal.Engine
{
    public sealed class ImageFormatVerifier
    {
        private ImageFormatVerifier()
        {
        }
        public static bool Verify(ImageFormat value)
        {
            return value ==  ImageFormat.Bmp ||
                   value ==  ImageFormat.Gif ||
                   value ==  ImageFormat.Jpeg ||
                   value ==  ImageFormat.Png ||
                   value ==  ImageFormat.Tiff;
        }
    }
}
