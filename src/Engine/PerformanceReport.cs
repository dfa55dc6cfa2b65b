/*
 * Wraps a native CamPerformanceReport in a managed EngineObject. The static constructor runs
 * init_Class, which registers create with Factory under the key from Module1.kca. create turns
 * each non-zero native pointer into a new wrapper, and init binds that pointer to the base class
 * and to rep_.
 */
using System;
using System.Diagnostics;

using Daldatec.Internal.Engine;

namespace Daldatec.Engine
{
    [Engine]
    public partial class PerformanceReport : EngineObject 
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IntPtr rep_;

        static PerformanceReport() 
        {
            init_Class();
        }

        private unsafe static void init_Class()
        {
            IntPtr key = new IntPtr(Module1.kca());
            Factory.RegisterCreateInstanceCallback(key, create);
        }

        internal static unsafe EngineObject create(IntPtr ptr)
        {
            // A zero pointer returns null instead of a wrapper.
            if (ptr == IntPtr.Zero)
            {
                return null;
            }

            CamPerformanceReport* cptr = (CamPerformanceReport*)ptr.ToPointer();

            PerformanceReport instance = new PerformanceReport(EngineObjectConstructor.Init);
            IntPtr tmpptr = new IntPtr(cptr);
            IntPtr basePtr = new IntPtr(tmpptr.ToPointer());
            instance.init(basePtr);
            instance.rep_ = tmpptr;
            return instance;
        }

        protected PerformanceReport(EngineObject.EngineObjectConstructor a) : base(a)
        {
        }

        /// <summary>
        /// The base class gets the pointer first; rep_ keeps the same value for this class's own
        /// native calls.
        /// </summary>
        protected unsafe void init(IntPtr rep)
        {
            IntPtr basePtr = new IntPtr(rep.ToPointer());
            base.init(basePtr);
            rep_ = rep;
        }
    }
}
