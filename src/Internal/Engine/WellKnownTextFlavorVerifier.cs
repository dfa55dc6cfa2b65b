using Daldatec.Engine;

namespace Daldatec.Internal.Engine
{
    public sealed class WellKnownTextFlavorVerifier
    {
        private WellKnownTextFlavorVerifier()
        {
        }
        /// <summary>
        /// Only the OpenGIS and Esri WKT flavors pass; any other value is rejected.
        /// </summary>
        public static bool Verify(WellKnownTextFlavor value)
        {
            return value ==  WellKnownTextFlavor.OpenGisWellKnownText ||
                   value ==  WellKnownTextFlavor.EsriWellKnownText;
        }
    }
}
