/*
 * Holds two pieces. A verifier that accepts only the two defined HotineObliqueMercatorTrueOrigin
 * values. A managed wrapper for native CamHotineObliqueMercator pointers. The wrapper's static
 * constructor registers create with Factory under the key from
 * Module1.CmnHotineObliqueMercatorProj(). create turns a non-zero pointer into an instance: it
 * constructs the instance with the Init token, then calls init, which passes the address through
 * Projection.init before storing it in rep_.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Daldatec.Internal.Engine;

namespace Daldatec.Internal.Engine
{
    /// <summary>
    /// Verifies values of the HotineObliqueMercatorTrueOrigin enumeration.
    /// </summary>
    public sealed class HotineObliqueMercatorTrueOriginVerifier
    {
        /// <summary>
        /// The private constructor prevents instances, so Verify is called statically.
        /// </summary>
        private HotineObliqueMercatorTrueOriginVerifier()
        {
        }

        /// <summary>
        /// Verifies a value.
        /// </summary>
        /// <param name="value">The value for verification.</param>
        /// <returns>
        /// true if the verification passes.
        /// </returns>
        [return : System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
        public static System.Boolean Verify(Daldatec.Engine.HotineObliqueMercatorTrueOrigin value)
        {
            // Only CentralPoint and HotineNaturalOriginNearEquator are accepted. A value cast from
            // any other integer falls through and returns false. The result is marshalled as a
            // single byte for native callers.
            switch (value)
            {
                case Daldatec.Engine.HotineObliqueMercatorTrueOrigin.CentralPoint:
                {
                    return true;
                }
                case Daldatec.Engine.HotineObliqueMercatorTrueOrigin.HotineNaturalOriginNearEquator:
                {
                    return true;
                }
            }
            return false;
        }

    }

}

namespace Daldatec.Engine
{
    /// <summary>
    /// Resource class describing the transformation between map coordinates and geographic coordinates using the Hotine Oblique Mercator projection.
    /// </summary>
    [Daldatec.Internal.Engine.Engine]
    public class HotineObliqueMercatorProjection : Projection
    {
        static unsafe HotineObliqueMercatorProjection()
        {
            IntPtr semaphore = new IntPtr(Module1.CmnHotineObliqueMercatorProj());
            Factory.RegisterCreateInstanceCallback(semaphore, new CreateInstanceCallback(create));
        }
        /// <summary>
        /// Registers the same key and callback pair as the static constructor.
        /// </summary>
        private static unsafe void init_Class()
        {
            IntPtr semaphore = new IntPtr(Module1.CmnHotineObliqueMercatorProj());
            Factory.RegisterCreateInstanceCallback(semaphore, new CreateInstanceCallback(create));
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IntPtr rep_;

        internal static unsafe EngineObject create(IntPtr ptr)
        {
            // A zero pointer gives null instead of a wrapper.
            if (ptr == IntPtr.Zero)
                return null;

            HotineObliqueMercatorProjection instance;

            IntPtr temp;

            // The cast to CamHotineObliqueMercator* keeps the address, so rep_ ends up equal to
            // ptr.
            IntPtr tmp_rep_ = new IntPtr(((CamHotineObliqueMercator *)ptr.ToPointer()));
            instance = new HotineObliqueMercatorProjection(EngineObject.EngineObjectConstructor.Init);


            temp = new IntPtr(tmp_rep_.ToPointer());

            // The constructor attaches no native object, so init must run before the instance is
            // returned.
            instance.init(temp);
            instance.rep_ = tmp_rep_;

            return instance;
        }

        protected HotineObliqueMercatorProjection(EngineObject.EngineObjectConstructor t) : base(t)
        {
        }

        protected unsafe void init(IntPtr rep)
        {
            // initialize the base class
            IntPtr temp_rep = new IntPtr(rep.ToPointer());
            // Projection and ResourceObject are initialised before this class stores rep_.
            base.init(temp_rep);
            rep_ = rep;
        }
    }
}
