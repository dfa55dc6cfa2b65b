/*
 * Wraps a native polygon geometry and reports its native allocation size to the garbage collector.
 * The static constructor calls init_Class, which registers create with Factory under the native
 * class pointer. create casts the pointer to CamPolygonGeometry* and runs init, which sets up the
 * base object, stores rep_ and reads the native size into mem_. FinalRelease removes the same mem_
 * amount.
 */
using System;
using System.Diagnostics;
using Daldatec.Internal.Engine;

namespace Daldatec.Engine
{
    [global::Daldatec.Internal.Engine.Engine]
    public partial class PolygonGeometry : global::Daldatec.Engine.VectorGeometry
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IntPtr rep_;

        /// <summary>
        /// Size reported at init; FinalRelease removes exactly this figure.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long mem_;

        /// <summary>
        /// Runs once per type, on first use, and registers through init_Class.
        /// </summary>
        static PolygonGeometry()
        {
            init_Class();
        }

        private static unsafe void init_Class()
        {
            System.IntPtr eClassRep = new System.IntPtr((void*)camPolygonGeometry_Import.camPolygonGeometry_class());
            Factory.RegisterCreateInstanceCallback(eClassRep, create);
        }

        /// <summary>
        /// IntPtr.Zero gives null; otherwise a wrapper built with the Init tag is set up by this
        /// class's init, which also sets mem_.
        /// </summary>
        internal static unsafe EngineObject create(IntPtr ptr)
        {
            if (ptr == System.IntPtr.Zero)
            {
                return null;
            }
            
            PolygonGeometry result;
            System.IntPtr rep_;
            CamPolygonGeometry* ptrTyped_ = ((CamPolygonGeometry*)ptr.ToPointer());
            result = new PolygonGeometry(EngineObject.EngineObjectConstructor.Init);
            rep_ = new System.IntPtr((void*)ptrTyped_);
            result.init(rep_);
            return result;
        }

        protected PolygonGeometry(EngineObject.EngineObjectConstructor noinit)
            : base(noinit)
        {
        }

        /// <summary>
        /// Keeps the native size in mem_ and adds it as memory pressure; FinalRelease removes it.
        /// </summary>
        protected unsafe void init(IntPtr rep)
        {
            System.IntPtr mappedIntPtr_0 = new System.IntPtr((void*)rep);
            base.init(mappedIntPtr_0);
            this.rep_ = rep;
            mem_ = camPolygonGeometry_Import.camPolygonGeometry_getAllocatedMemoryInBytes((CamPolygonGeometry*)rep.ToPointer());
            // GC.AddMemoryPressure rejects zero or negative values, so only a positive size is
            // added, e.g. 8192 bytes adds 8192.
            if (0 < mem_)
            {
                GC.AddMemoryPressure(mem_);
            }
        }

        protected override void FinalRelease()
        {
            // Uses the figure from init, so removal matches addition; a mem_ of 0 means no call.
            long memoryPressure = mem_;
            if (0 < memoryPressure)
            {
                GC.RemoveMemoryPressure(memoryPressure);
            }
        }
    }
    
}
