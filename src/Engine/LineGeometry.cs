/*
 * Wraps a native line geometry and reports its native allocation size to the garbage collector.
 * The static constructor registers create with Factory under the native class pointer. create
 * casts the incoming pointer to CamLineGeometry* and runs init, which sets up the base object,
 * stores the pointer in rep_ and records the native size in mem_. FinalRelease later removes the
 * same mem_ amount that init added.
 */
using System;
using System.Diagnostics;
using Daldatec.Internal.Engine;

namespace Daldatec.Engine
{
    [global::Daldatec.Internal.Engine.Engine]
    public partial class LineGeometry : global::Daldatec.Engine.VectorGeometry
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IntPtr rep_;

        /// <summary>
        /// Byte count reported at init; FinalRelease removes this same figure, so a later change in
        /// native size is not reflected.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long mem_;

        /// <summary>
        /// Runs once per type, on first use, and registers create with Factory.
        /// </summary>
        static unsafe LineGeometry()
        {
            System.IntPtr eClassRep = new System.IntPtr((void*)camLineGeometry_Import.camLineGeometry_class());
            Factory.RegisterCreateInstanceCallback(eClassRep, create);
        }

        /// <summary>
        /// Performs the same registration as the static constructor.
        /// </summary>
        private static unsafe void init_Class()
        {
            System.IntPtr eClassRep = new System.IntPtr((void*)camLineGeometry_Import.camLineGeometry_class());
            Factory.RegisterCreateInstanceCallback(eClassRep, create);
        }

        /// <summary>
        /// Zero gives null; otherwise the wrapper is built with the Init tag and set up by this
        /// class's own init, which assigns rep_ and mem_.
        /// </summary>
        internal static unsafe EngineObject create(IntPtr ptr)
        {
            if (ptr == System.IntPtr.Zero)
            {
                return null;
            }
            
            LineGeometry result;
            System.IntPtr rep_;
            CamLineGeometry* ptrTyped = ((CamLineGeometry*)ptr.ToPointer());
            result = new LineGeometry(EngineObject.EngineObjectConstructor.Init);
            rep_ = new System.IntPtr((void*)ptrTyped);
            result.init(rep_);
            return result;
        }

        protected LineGeometry(EngineObject.EngineObjectConstructor noinit)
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
            mem_ = camLineGeometry_Import.camLineGeometry_getAllocatedMemoryInBytes((CamLineGeometry*)rep.ToPointer());
            // GC.AddMemoryPressure rejects values of zero or less, so only a positive size is
            // reported, e.g. 4096 bytes adds 4096 and 0 adds nothing.
            if (0 < mem_)
            {
                GC.AddMemoryPressure(mem_);
            }
        }

        protected override void FinalRelease()
        {
            // The figure recorded at init, so the removal matches the earlier addition exactly.
            long memoryPressure = mem_;
            if (0 < memoryPressure)
            {
                GC.RemoveMemoryPressure(memoryPressure);
            }
        }
    }
    
}
