/*
 * Wraps a native CamPerformanceReportItem in a managed EngineObject. The static constructor runs
 * init_Class, which registers create with Factory under the key from Module1.kce. create builds a
 * new wrapper for each non-zero pointer, and init binds that pointer to both the base class and
 * rep_.
 */
using System;
using System.Diagnostics;

using Daldatec.Internal.Engine;

namespace Daldatec.Engine
{
    [Engine]
    public partial class PerformanceReportItem : EngineObject 
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IntPtr rep_;

        static PerformanceReportItem() 
        {
            init_Class();
        }

        private unsafe static void init_Class()
        {
            IntPtr key = new IntPtr(Module1.kce());
            Factory.RegisterCreateInstanceCallback(key, create);
        }

        internal static unsafe EngineObject create(IntPtr ptr)
        {
            // A zero pointer returns null; the collection's indexer passes this result through a
            // cast.
            if (ptr == IntPtr.Zero)
            {
                return null;
            }

            CamPerformanceReportItem* cptr = (CamPerformanceReportItem*)ptr.ToPointer();

            PerformanceReportItem instance = new PerformanceReportItem(EngineObjectConstructor.Init);
            IntPtr tmpptr = new IntPtr(cptr);
            IntPtr basePtr = new IntPtr(tmpptr.ToPointer());
            instance.init(basePtr);
            instance.rep_ = tmpptr;
            return instance;
        }

        protected PerformanceReportItem(EngineObject.EngineObjectConstructor a) : base(a)
        {
        }

        /// <summary>
        /// The pointer is given to base.init before rep_ is set.
        /// </summary>
        protected unsafe void init(IntPtr rep)
        {
            IntPtr basePtr = new IntPtr(rep.ToPointer());
            base.init(basePtr);
            rep_ = rep;
        }
    }
}
