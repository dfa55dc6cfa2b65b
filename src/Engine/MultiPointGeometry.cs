/*
 * Wraps a native multi-point geometry for Factory, without memory-pressure tracking. The static
 * constructor registers create with Factory under the native class pointer. create casts the
 * incoming pointer to CamMultiPointGeometry*, builds the wrapper with the Init tag and hands the
 * address to init. It then writes the same address into rep_ again.
 */
using System;
using System.Diagnostics;
using Daldatec.Internal.Engine;

namespace Daldatec.Engine
{
    [global::Daldatec.Internal.Engine.Engine]
    public class MultiPointGeometry : global::Daldatec.Engine.VectorGeometry
    {
        /// <summary>
        /// Native pointer; init stores it and create then writes the same value again.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IntPtr rep_;

        /// <summary>
        /// Runs once per type, on first use, registering create with Factory.
        /// </summary>
        static unsafe MultiPointGeometry()
        {
            System.IntPtr eClassRep = new System.IntPtr((void*)camMultiPointGeometry_Import.camMultiPointGeometry_class());
            Factory.RegisterCreateInstanceCallback(eClassRep, create);
        }

        /// <summary>
        /// Performs the same registration as the static constructor.
        /// </summary>
        private static unsafe void init_Class()
        {
            System.IntPtr eClassRep = new System.IntPtr((void*)camMultiPointGeometry_Import.camMultiPointGeometry_class());
            Factory.RegisterCreateInstanceCallback(eClassRep, create);
        }

        /// <summary>
        /// Null in, null out. init runs the base init first and rep_ is set after it.
        /// </summary>
        internal static unsafe EngineObject create(IntPtr ptr)
        {
            if (ptr == System.IntPtr.Zero)
            {
                return null;
            }
            
            MultiPointGeometry result;
            System.IntPtr repCpp;
            System.IntPtr rep_;
            CamMultiPointGeometry* ptrTyped = ((CamMultiPointGeometry*)ptr.ToPointer());
            result = new MultiPointGeometry(EngineObject.EngineObjectConstructor.Init);
            // repCpp and the local rep_ are the same address; the local shadows the field, which
            // is reached through result.rep_.
            repCpp = new System.IntPtr((void*)ptrTyped);
            rep_ = new System.IntPtr((void*)repCpp);
            result.init(rep_);
            result.rep_ = repCpp;
            return result;
        }

        /// <summary>
        /// Protected, taking the tag that is passed on to the base constructor.
        /// </summary>
        protected MultiPointGeometry(EngineObject.EngineObjectConstructor noinit)
            : base(noinit)
        {
        }

        /// <summary>
        /// Base setup precedes storing the pointer in rep_.
        /// </summary>
        protected unsafe void init(IntPtr rep)
        {
            System.IntPtr mappedIntPtr_0 = new System.IntPtr((void*)rep);
            base.init(mappedIntPtr_0);
            this.rep_ = rep;
        }
    }
    
}
