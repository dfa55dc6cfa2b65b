using Daldatec.Engine;

namespace Daldatec.Internal.Engine
{
    public sealed class WellKnownTextFlavorVerifier
    {
        private WellKnownTextFlavorVerifier()
        {
        }
        /// <summary>
        /// Only the OGR and Esri WKT flavors pass; any other value is rejected.
        /// </summary>
        public static bool Verify(WellKnownTextFlavor value)
        {
            return value ==  WellKnownTextFlavor.OgrWellKnownText ||
                   value ==  WellKnownTextFlavor.EsriWellKnownText;
        }
    }
}
