/*
 * Checks that a RasterFormat value is one of the seven listed pixel formats.
 */
using Daldatec.Engine;

namespace Daldatec.Internal.Engine
{
    public sealed class RasterFormatVerifier
    {
        private RasterFormatVerifier()
        {
        }
        public static bool Verify(RasterFormat value)
        {
            // The comparison is by value, so an integer cast to RasterFormat passes only if it
            // equals one of these members.
            return value ==  RasterFormat.Rgba ||
                   value ==  RasterFormat.Rgb ||
                   value ==  RasterFormat.Int32Bit ||
                   value ==  RasterFormat.Int16Bit ||
                   value ==  RasterFormat.Int8Bit ||
                   value ==  RasterFormat.Int1Bit ||
                   value ==  RasterFormat.Float;
        }
    }
}
