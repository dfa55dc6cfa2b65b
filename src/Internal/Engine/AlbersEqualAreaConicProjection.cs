using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Daldatec.Internal.Engine;

namespace Daldatec.Internal.Engine
{
    /// <summary>
    /// Verifies values of the ProjectionPurpose enumeration.
    /// </summary>
    public sealed class ProjectionPurposeVerifier
    {
        /// <summary>
        /// Private constructor; the class only offers the static Verify method.
        /// </summary>
        private ProjectionPurposeVerifier()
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
        public static System.Boolean Verify(Daldatec.Engine.ProjectionPurpose value)
        {
            // Only Storage and Presentation pass, so a value cast from an integer outside the
            // enumeration is rejected.
            switch (value)
            {
                case Daldatec.Engine.ProjectionPurpose.Storage:
                {
                    return true;
                }
                case Daldatec.Engine.ProjectionPurpose.Presentation:
                {
                    return true;
                }
            }
            // Any value not matched above, including an undefined numeric value, fails
            // verification.
            return false;
        }

    }

}

namespace Daldatec.Internal.Engine
{
    /// <summary>
    /// Verifies values of the EarthShape enumeration.
    /// </summary>
    public sealed class EarthShapeVerifier
    {
        /// <summary>
        /// Private constructor; the class only offers the static Verify method.
        /// </summary>
        private EarthShapeVerifier()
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
        public static System.Boolean Verify(Daldatec.Engine.EarthShape value)
        {
            // Only Sphere and Ellipsoid pass; an undefined number is rejected.
            switch (value)
            {
                case Daldatec.Engine.EarthShape.Sphere:
                {
                    return true;
                }
                case Daldatec.Engine.EarthShape.Ellipsoid:
                {
                    return true;
                }
            }
            // Any value not matched above, including an undefined numeric value, fails
            // verification.
            return false;
        }

    }

}

namespace Daldatec.Internal.Engine
{
    /// <summary>
    /// Verifies values of the SphereRadiusSource enumeration.
    /// </summary>
    public sealed class SphereRadiusSourceVerifier
    {
        /// <summary>
        /// Private constructor; the class only offers the static Verify method.
        /// </summary>
        private SphereRadiusSourceVerifier()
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
        public static System.Boolean Verify(Daldatec.Engine.SphereRadiusSource value)
        {
            // All five listed radius sources pass; anything else, such as an integer cast outside
            // the enumeration, is rejected.
            switch (value)
            {
                case Daldatec.Engine.SphereRadiusSource.EquatorialRadius:
                {
                    return true;
                }
                case Daldatec.Engine.SphereRadiusSource.MeanRadiusOfCurvatureAtStandardParallel:
                {
                    return true;
                }
                case Daldatec.Engine.SphereRadiusSource.MeanRadiusOfCurvatureAtCentralLatitude:
                {
                    return true;
                }
                case Daldatec.Engine.SphereRadiusSource.EqualArea:
                {
                    return true;
                }
                case Daldatec.Engine.SphereRadiusSource.RadiusFromArgument:
                {
                    return true;
                }
            }
            // Any value not matched above, including an undefined numeric value, fails
            // verification.
            return false;
        }

    }

}

namespace Daldatec.Engine
{
    /// <summary>
    /// Resource class describing the transformation between map coordinates and geographic coordinates. <br/>
    /// <img src="../Images/conicalw.png"/> 
    /// </summary>
    [Daldatec.Internal.Engine.Engine]
    public class AlbersEqualAreaConicProjection : Projection
    {
        /// <summary>
        /// Registers create as the factory callback for the native Albers equal area conic type
        /// when the class is first used.
        /// </summary>
        static unsafe AlbersEqualAreaConicProjection()
        {
            IntPtr semaphore = new IntPtr(Module1.CmnAlbersEqualAreaConicProj());
            Factory.RegisterCreateInstanceCallback(semaphore, new CreateInstanceCallback(create));
        }
        /// <summary>
        /// Repeats the static constructor's registration so it can be run again by name.
        /// </summary>
        private static unsafe void init_Class()
        {
            IntPtr semaphore = new IntPtr(Module1.CmnAlbersEqualAreaConicProj());
            Factory.RegisterCreateInstanceCallback(semaphore, new CreateInstanceCallback(create));
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IntPtr rep_;

        /// <summary>
        /// Wraps a native Albers equal area conic instance in a new wrapper object; a zero pointer
        /// yields null.
        /// </summary>
        internal static unsafe EngineObject create(IntPtr ptr)
        {
            if (ptr == IntPtr.Zero)
                return null;

            AlbersEqualAreaConicProjection instance;

            IntPtr temp;

            IntPtr tmp_rep_ = new IntPtr(((CamAlbersEqualAreaConic *)ptr.ToPointer()));
            instance = new AlbersEqualAreaConicProjection(EngineObject.EngineObjectConstructor.Init);


            temp = new IntPtr(tmp_rep_.ToPointer());

            // init sets up the base class chain before rep_ is stored; both hold the same pointer.
            instance.init(temp);
            instance.rep_ = tmp_rep_;

            return instance;
        }

        protected AlbersEqualAreaConicProjection(EngineObject.EngineObjectConstructor t) : base(t)
        {
        }

        /// <summary>
        /// Initialize this instance.
        /// </summary>
        /// <param name="rep">Representation.</param>
        protected unsafe void init(IntPtr rep)
        {
            // initialize the base class
            IntPtr temp_rep = new IntPtr(rep.ToPointer());
            base.init(temp_rep);
            rep_ = rep;
        }
    }
}
