/*
 * Base managed wrapper for native CamProjection pointers, and the level that every projection
 * subclass's init passes through. Its own create is registered with Factory under the key from
 * Module1.CmnProjection(), so a native object matched to that key becomes a plain Projection. init
 * passes the address on to ResourceObject's init and keeps a copy in rep_.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Daldatec.Internal.Engine;

namespace Daldatec.Engine
{
    /// <summary>
    /// Base resource class describing the transformation between map coordinates and geographic coordinates.
    /// </summary>
    [Daldatec.Internal.Engine.Engine]
    public class Projection : ResourceObject
    {
        static unsafe Projection()
        {
            IntPtr semaphore = new IntPtr(Module1.CmnProjection());
            Factory.RegisterCreateInstanceCallback(semaphore, new CreateInstanceCallback(create));
        }
        private static unsafe void init_Class()
        {
            IntPtr semaphore = new IntPtr(Module1.CmnProjection());
            Factory.RegisterCreateInstanceCallback(semaphore, new CreateInstanceCallback(create));
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IntPtr rep_;

        /// <summary>
        /// Returns null for IntPtr.Zero; otherwise returns a plain Projection, not one of its
        /// subclasses.
        /// </summary>
        internal static unsafe EngineObject create(IntPtr ptr)
        {
            if (ptr == IntPtr.Zero)
                return null;

            Projection instance;

            IntPtr temp;

            IntPtr tmp_rep_ = new IntPtr(((CamProjection *)ptr.ToPointer()));
            instance = new Projection(EngineObject.EngineObjectConstructor.Init);


            temp = new IntPtr(tmp_rep_.ToPointer());

            instance.init(temp);
            instance.rep_ = tmp_rep_;

            return instance;
        }

        /// <summary>
        /// Subclass constructors pass their Init token through here to ResourceObject.
        /// </summary>
        protected Projection(EngineObject.EngineObjectConstructor t) : base(t)
        {
        }

        /// <summary>
        /// Each subclass init calls this, so the native address is stored here as well as in the
        /// subclass's own rep_.
        /// </summary>
        protected unsafe void init(IntPtr rep)
        {
            // initialize the base class
            IntPtr temp_rep = new IntPtr(rep.ToPointer());
            // ResourceObject is initialised before this class keeps its copy.
            base.init(temp_rep);
            rep_ = rep;
        }
    }
}
