/*
 * Gives native CamEquidistantCylindrical objects a managed EquidistantCylindricalProjection
 * wrapper. At type load, create is registered with Factory under the key returned by
 * Module1.CmnEquidistantCylindricalProjection(). create rejects a zero pointer with null.
 * Otherwise it constructs the object and calls init, which initialises Projection with the address
 * before keeping its own copy.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Daldatec.Internal.Engine;

namespace Daldatec.Engine
{
    /// <summary>
    /// Resource class describing the transformation between map coordinates and geographic coordinates using an equidistant cylindrical projection.<br/>
    /// <img src="../Images/Equirectangular.png"/>
    /// </summary>
    [Daldatec.Internal.Engine.Engine]
    public class EquidistantCylindricalProjection : Projection
    {
        static unsafe EquidistantCylindricalProjection()
        {
            IntPtr semaphore = new IntPtr(Module1.CmnEquidistantCylindricalProjection());
            Factory.RegisterCreateInstanceCallback(semaphore, new CreateInstanceCallback(create));
        }
        /// <summary>
        /// Registers the same key and callback pair that the static constructor registers.
        /// </summary>
        private static unsafe void init_Class()
        {
            IntPtr semaphore = new IntPtr(Module1.CmnEquidistantCylindricalProjection());
            Factory.RegisterCreateInstanceCallback(semaphore, new CreateInstanceCallback(create));
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IntPtr rep_;

        internal static unsafe EngineObject create(IntPtr ptr)
        {
            // No wrapper is made for a zero pointer; null is returned.
            if (ptr == IntPtr.Zero)
                return null;

            EquidistantCylindricalProjection instance;

            IntPtr temp;

            // Reinterpreting the pointer as CamEquidistantCylindrical* keeps its numeric value.
            IntPtr tmp_rep_ = new IntPtr(((CamEquidistantCylindrical *)ptr.ToPointer()));
            instance = new EquidistantCylindricalProjection(EngineObject.EngineObjectConstructor.Init);


            temp = new IntPtr(tmp_rep_.ToPointer());

            // init has to run before the instance is returned, because the constructor attaches no
            // native address.
            instance.init(temp);
            instance.rep_ = tmp_rep_;

            return instance;
        }

        protected EquidistantCylindricalProjection(EngineObject.EngineObjectConstructor t) : base(t)
        {
        }

        protected unsafe void init(IntPtr rep)
        {
            // initialize the base class
            IntPtr temp_rep = new IntPtr(rep.ToPointer());
            // Projection.init receives the address before rep_ is set here.
            base.init(temp_rep);
            rep_ = rep;
        }
    }
}
