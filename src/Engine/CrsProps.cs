/*
 * Hands out eight predefined coordinate reference systems from the native engine, creating each
 * one by name the first time it is asked for and then caching it in its own static field. Every
 * public getter goes through Get, which checks and fills the field while holding one shared lock,
 * so concurrent first calls end up with a single wrapper per name. CleanUp is registered with the
 * engine's clean-up list when the class is first touched. It takes the same lock and nulls all
 * eight fields, so the next getter call after a clean-up builds a fresh wrapper.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Security.Permissions;
using System.Threading;

namespace Daldatec.Engine
{
    internal sealed class CrsProps
    {
        /// <summary>
        /// Private, so the class is reached only through its static members.
        /// </summary>
        private CrsProps()
        {
        }

        /// <summary>
        /// One lock guards all eight cache fields, and both Get and CleanUp take it, so a clean-up
        /// cannot run while a creation is half finished.
        /// </summary>
        private static Object syncObject_ = new Object();
        static CrsProps()
        {
            // Registration runs once, in the static constructor, before any getter or CleanUp can
            // first execute.
            Daldatec.Internal.Engine.Api.RegisterForCleanUp(new Daldatec.Internal.Engine.CleanUpHandler(CleanUp));
        }

        internal static void CleanUp()
        {
            System.Threading.Monitor.Enter(syncObject_);
            try
            {

                // Only the managed references are dropped here; the cached wrappers are not
                // disposed by this method.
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
        /// The engine's predefined system of that name, wrapped on first use and kept until
        /// CleanUp.
        /// </summary>
        private static unsafe Daldatec.Engine.Crs Get(ref Daldatec.Engine.Crs field, string name)
        {
            System.Threading.Monitor.Enter(syncObject_);
            try
            {
                // Null means the field was never filled or was cleared by CleanUp; in either case
                // the predefined system is looked up again by name.
                if (field == null)
                {
                    // The native call returns a pointer for the name, which Factory.CreateInstance
                    // wraps; the result is cast to Crs, so a wrapper of another type would throw
                    // InvalidCastException here.
                    field = (Daldatec.Engine.Crs)Daldatec.Internal.Engine.Factory.CreateInstance(
                            new IntPtr(CeDotnetNative.CECrs_Predefined(name)));
                }
                return field;
            }
            finally
            {
                System.Threading.Monitor.Exit(syncObject_);
            }
        }

        internal static Daldatec.Engine.Crs Get_etrsLcc()
        {
            // Each getter pairs one cache field with one name string, and the string is what the
            // native engine is asked for.
            return Get(ref etrsLcc_, "etrsLcc");
        }

        internal static Daldatec.Engine.Crs Get_nonGeoreferenced()
        {
            return Get(ref nonGeoreferenced_, "nonGeoreferenced");
        }

        internal static Daldatec.Engine.Crs Get_screenCoordinateSystem()
        {
            return Get(ref screenCoordinateSystem_, "screenCoordinateSystem");
        }

        internal static Daldatec.Engine.Crs Get_wgs84LongLat()
        {
            return Get(ref wgs84LongLat_, "wgs84LongLat");
        }

        internal static Daldatec.Engine.Crs Get_wgs84MercatorEllipsoid()
        {
            return Get(ref wgs84MercatorEllipsoid_, "wgs84MercatorEllipsoid");
        }

        internal static Daldatec.Engine.Crs Get_wgs84MercatorWeb()
        {
            return Get(ref wgs84MercatorWeb_, "wgs84MercatorWeb");
        }

        internal static Daldatec.Engine.Crs Get_wgs84UpsNorth()
        {
            return Get(ref wgs84UpsNorth_, "wgs84UpsNorth");
        }

        internal static Daldatec.Engine.Crs Get_wgs84UpsSouth()
        {
            return Get(ref wgs84UpsSouth_, "wgs84UpsSouth");
        }

        /// <summary>
        /// Cache fields, read and written only inside Get and CleanUp while syncObject_ is held.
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
