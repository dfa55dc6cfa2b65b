using System;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Security.Permissions;
using System.Threading;

namespace Daldatec.Engine
{
    /// <summary>
    /// Static holder of shared coordinate reference systems. The private constructor blocks
    /// instances.
    /// </summary>
    internal sealed class CrsProps
    {
        private CrsProps()
        {
        }

        private static Object syncObject_ = new Object();
        /// <summary>
        /// Registering CleanUp lets the engine's shutdown drop these cached systems before native
        /// teardown.
        /// </summary>
        static CrsProps()
        {
            Daldatec.Internal.Engine.Api.RegisterForCleanUp(new Daldatec.Internal.Engine.CleanUpHandler(CleanUp));
        }

        internal static void CleanUp()
        {
            // The lock keeps clearing from interleaving with other code that uses the same lock
            // object. The finally block always releases it, even if clearing throws.
            System.Threading.Monitor.Enter(syncObject_);
            try
            {

                etrsLcc_ = null;

                nonGeoreferenced_ = null;

                screenCoordinateSystem_ = null;

                wgs84LongLat_ = null;

                wgs84MercatorEllipsoid_ = null;

                wgs84MercatorWeb_ = null;

                wgs84UpsNorth_ = null;

                wgs84UpsSouth_ = null;
            }
            finally
            {
                System.Threading.Monitor.Exit(syncObject_);
            }

        }

        /// <summary>
        /// Null means no system is held. CleanUp returns every field to this state.
        /// </summary>
        private static Daldatec.Engine.Crs etrsLcc_ = null;
        private static Daldatec.Engine.Crs nonGeoreferenced_ = null;
        private static Daldatec.Engine.Crs screenCoordinateSystem_ = null;
        private static Daldatec.Engine.Crs wgs84LongLat_ = null;
        private static Daldatec.Engine.Crs wgs84MercatorEllipsoid_ = null;
        private static Daldatec.Engine.Crs wgs84MercatorWeb_ = null;
        private static Daldatec.Engine.Crs wgs84UpsNorth_ = null;
        private static Daldatec.Engine.Crs wgs84UpsSouth_ = null;
    }
}
