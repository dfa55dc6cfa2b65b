/*
 * Accepts only the GreatCircle, GreatCircleApprox and RhumbLine line types and returns false for
 * every other LineType value.
 */
using Daldatec.Engine;

namespace Daldatec.Internal.Engine
{
    public sealed class LineTypeVerifier
    {
        private LineTypeVerifier()
        {
        }
        public static bool Verify(LineType value)
        {
            return value ==  LineType.GreatCircle ||
                   value ==  LineType.GreatCircleApprox ||
                   value ==  LineType.RhumbLine;
        }
    }
}
