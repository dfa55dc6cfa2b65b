/*
 * Wraps a native mesh geometry and reports its native allocation size to the garbage collector.
 * The static constructor registers create with Factory under the native class pointer. create
 * casts the pointer to CamMeshGeometry* and runs init, which sets up the base object, keeps the
 * pointer in rep_ and records the native size in mem_. FinalRelease removes exactly the amount
 * init added.
 */
using System;
using System.Diagnostics;
using Daldatec.Internal.Engine;

namespace Daldatec.Engine
{
    [global::Daldatec.Internal.Engine.Engine]
    public partial class MeshGeometry : global::Daldatec.Engine.VectorGeometry
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IntPtr rep_;

        /// <summary>
        /// Byte count from the native side at init; FinalRelease removes the same figure, so later
        /// growth or shrinkage is not reported.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long mem_;

        /// <summary>
        /// Runs once per type, on first use, and registers create with Factory.
        /// </summary>
        static unsafe MeshGeometry()
        {
            System.IntPtr eClassRep = new System.IntPtr((void*)camMeshGeometry_Import.camMeshGeometry_class());
            Factory.RegisterCreateInstanceCallback(eClassRep, create);
        }

        /// <summary>
        /// Same registration as the static constructor.
        /// </summary>
        private static unsafe void init_Class()
        {
            System.IntPtr eClassRep = new System.IntPtr((void*)camMeshGeometry_Import.camMeshGeometry_class());
            Factory.RegisterCreateInstanceCallback(eClassRep, create);
        }

        /// <summary>
        /// IntPtr.Zero gives null; otherwise the wrapper gets the Init tag and is set up by this
        /// class's init, which fills rep_ and mem_.
        /// </summary>
        internal static unsafe EngineObject create(IntPtr ptr)
        {
            if (ptr == System.IntPtr.Zero)
            {
                return null;
            }
            
            MeshGeometry result;
            System.IntPtr rep_;
            CamMeshGeometry* ptrTyped = ((CamMeshGeometry*)ptr.ToPointer());
            result = new MeshGeometry(EngineObject.EngineObjectConstructor.Init);
            rep_ = new System.IntPtr((void*)ptrTyped);
            result.init(rep_);
            return result;
        }

        protected MeshGeometry(EngineObject.EngineObjectConstructor noinit)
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
            mem_ = camMeshGeometry_Import.camMeshGeometry_getAllocatedMemoryInBytes((CamMeshGeometry*)rep.ToPointer());
            // GC.AddMemoryPressure throws for values of zero or less, so a size of 0 is skipped
            // and e.g. 2048 bytes adds 2048.
            if (0 < mem_)
            {
                GC.AddMemoryPressure(mem_);
            }
        }

        protected override void FinalRelease()
        {
            // Removes the figure recorded at init, balancing the earlier addition; with mem_ of 0
            // nothing is called.
            long memoryPressure = mem_;
            if (0 < memoryPressure)
            {
                GC.RemoveMemoryPressure(memoryPressure);
            }
        }
    }
    
}
