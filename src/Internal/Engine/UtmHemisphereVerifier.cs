/*
 * Accepts North and South as UtmHemisphere values and returns false for any other, such as a cast
 * integer.
 */
using Daldatec.Engine;

namespace Daldatec.Internal.Engine
{
    public sealed class UtmHemisphereVerifier
    {
        private UtmHemisphereVerifier()
        {
        }
        public static bool Verify(UtmHemisphere value)
        {
            return value ==  UtmHemisphere.North ||
                   value ==  UtmHemisphere.South;
        }
    }
}
