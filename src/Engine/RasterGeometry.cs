/*
 * Wraps a native raster geometry, a direct Geometry subclass, and reports its native allocation
 * size to the garbage collector. The static constructor registers create with Factory under the
 * native class pointer. create casts the pointer to CamRasterGeometry* and runs init, which sets
 * up the base object, stores rep_ and records the native size in mem_. FinalRelease removes that
 * same amount.
 */
using System;
using System.Diagnostics;
using Daldatec.Internal.Engine;

namespace Daldatec.Engine
{
    [global::Daldatec.Internal.Engine.Engine]
    public partial class RasterGeometry : global::Daldatec.Engine.Geometry
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IntPtr rep_;

        /// <summary>
        /// Byte count taken from the native side at init; FinalRelease removes this figure, not a
        /// fresh reading.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long mem_;

        /// <summary>
        /// Runs once per type, on first use, and registers create with Factory.
        /// </summary>
        static unsafe RasterGeometry()
        {
            System.IntPtr eClassRep = new System.IntPtr((void*)camRasterGeometry_Import.camRasterGeometry_class());
            Factory.RegisterCreateInstanceCallback(eClassRep, create);
        }

        /// <summary>
        /// Same registration as the static constructor.
        /// </summary>
        private static unsafe void init_Class()
        {
            System.IntPtr eClassRep = new System.IntPtr((void*)camRasterGeometry_Import.camRasterGeometry_class());
            Factory.RegisterCreateInstanceCallback(eClassRep, create);
        }

        /// <summary>
        /// IntPtr.Zero gives null; otherwise the wrapper is built with the Init tag and set up by
        /// this class's init, which fills rep_ and mem_.
        /// </summary>
        internal static unsafe EngineObject create(IntPtr ptr)
        {
            if (ptr == System.IntPtr.Zero)
            {
                return null;
            }
            
            RasterGeometry result;
            System.IntPtr rep_;
            CamRasterGeometry* ptrTyped = ((CamRasterGeometry*)ptr.ToPointer());
            result = new RasterGeometry(EngineObject.EngineObjectConstructor.Init);
            rep_ = new System.IntPtr((void*)ptrTyped);
            result.init(rep_);
            return result;
        }

        protected RasterGeometry(EngineObject.EngineObjectConstructor noinit)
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
            mem_ = camRasterGeometry_Import.camRasterGeometry_getAllocatedMemoryInBytes((CamRasterGeometry*)rep.ToPointer());
            // GC.AddMemoryPressure throws for values of zero or less, so only positive sizes are
            // added, e.g. a raster reporting 65536 bytes adds 65536.
            if (0 < mem_)
            {
                GC.AddMemoryPressure(mem_);
            }
        }

        protected override void FinalRelease()
        {
            // The figure stored at init, so the removal balances the addition; a mem_ of 0 makes
            // no call.
            long memoryPressure = mem_;
            if (0 < memoryPressure)
            {
                GC.RemoveMemoryPressure(memoryPressure);
            }
        }
    }
    
}
