/*
 * Wraps one native feature object and reports its native memory use to the garbage collector. The
 * static constructor registers create with Factory. For a non-zero pointer, create constructs the
 * object with the Init tag and calls init, which binds the pointer in EngineObject, stores it in
 * rep_ and obtains from Module1.jss a size kept in mem_. That size is added as memory pressure in
 * init and removed again in FinalRelease.
 */
using Daldatec.Internal.Engine;
using System;

namespace Daldatec.Engine
{
    [Daldatec.Internal.Engine.Engine]
    public partial class Feature : EngineObject
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private IntPtr rep_;

        /// <summary>
        /// Pressure amount recorded in init and read again by FinalRelease, so the add and the
        /// remove use the same number.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Int64 mem_;

        static Feature()
        {
            init_Class();
        }

        unsafe private static void init_Class()
        {
            IntPtr ptr = new IntPtr(Module1.jst());

            Factory.RegisterCreateInstanceCallback(ptr, create);
        }

        unsafe internal static EngineObject create(IntPtr ptr)
        {
            if(ptr == IntPtr.Zero) 
            {
                return null;
            }

            Feature obj;
            unsafe
            {
                // The cast only reinterprets the address; the same address becomes rep below.
                CamFeature* evil_ptr = (CamFeature*)ptr;
                
                obj = new Feature(EngineObject.EngineObjectConstructor.Init);
                IntPtr rep = new IntPtr(evil_ptr);
                
                obj.init(rep);
            }
            return obj;
        }

        protected Feature(EngineObject.EngineObjectConstructor a)
            : base(a)
        {
        }

        unsafe protected void init(IntPtr rep)
        {
            IntPtr tmpRep = new IntPtr(rep.ToPointer());
            base.init(tmpRep);
            rep_ = rep;

            mem_ = Module1.jss((CamFeature*)rep.ToPointer());
            Int64 memSize = mem_;
            // Only a positive size is reported. A value of 0 or below skips both this add and the
            // matching remove in FinalRelease.
            if (0 < memSize)
            {
                GC.AddMemoryPressure(memSize);
            }
        }

        protected override void FinalRelease()
        {
            Int64 memSize = mem_;
            if (0 < memSize)
            {
                GC.RemoveMemoryPressure(memSize);
            }
        }
    }
}
