/*
 * Checks whether a CrsAxisDirection value is one of the five grid or unknown directions it
 * accepts.
 */
using Daldatec.Engine;

namespace Daldatec.Internal.Engine
{
    public sealed class CrsAxisDirectionVerifier
    {
        private CrsAxisDirectionVerifier()
        {
        }
        public static bool Verify(CrsAxisDirection value)
        {
            // Any other value, such as an out-of-range integer cast to the enum, returns false.
            return value ==  CrsAxisDirection.UnknownDirection ||
                   value ==  CrsAxisDirection.GridNorth ||
                   value ==  CrsAxisDirection.GridSouth ||
                   value ==  CrsAxisDirection.GridEast ||
                   value ==  CrsAxisDirection.GridWest;
        }
    }
}
