/*
 * Wraps a native CamProfiler in a managed EngineObject. The static constructor registers create
 * with Factory under the key from Module1.kbv. create turns each non-zero native pointer into a
 * new wrapper, and init binds the pointer to both the base class and rep_.
 */
using System;
using System.Diagnostics;

using Daldatec.Internal.Engine;

namespace Daldatec.Engine
{
    [Engine]
    public partial class Profiler : EngineObject 
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IntPtr rep_;

        static unsafe Profiler() 
        {
            IntPtr key = new IntPtr(Module1.kbv());
            Factory.RegisterCreateInstanceCallback(key, create);
        }

        private unsafe static void init_Class()
        {
            IntPtr key = new IntPtr(Module1.kbv());
            Factory.RegisterCreateInstanceCallback(key, create);
        }

        internal static unsafe EngineObject create(IntPtr ptr)
        {
            // A zero pointer returns null instead of a wrapper.
            if (ptr == IntPtr.Zero)
            {
                return null;
            }

            CamProfiler* cptr = (CamProfiler*)ptr.ToPointer();

            Profiler instance = new Profiler(EngineObjectConstructor.Init);
            IntPtr tmpptr = new IntPtr(cptr);
            IntPtr basePtr = new IntPtr(tmpptr.ToPointer());
            instance.init(basePtr);
            instance.rep_ = tmpptr;
            return instance;
        }

        protected Profiler(EngineObject.EngineObjectConstructor a) : base(a)
        {
        }

        /// <summary>
        /// base.init receives the pointer before rep_ is set, so the base members and this class
        /// refer to one native object.
        /// </summary>
        protected unsafe void init(IntPtr rep)
        {
            IntPtr basePtr = new IntPtr(rep.ToPointer());
            base.init(basePtr);
            rep_ = rep;
        }
    }
}
