/*
 * Wraps a native multi-line geometry and registers how Factory creates it, with no memory-pressure
 * tracking. The static constructor registers create with Factory under the native class pointer.
 * create casts the pointer to CamMultiLineGeometry*, runs this class's init, which sets up the
 * base object and stores the pointer in rep_, and then assigns rep_ the same address once more.
 */
using System;
using System.Diagnostics;
using Daldatec.Internal.Engine;

namespace Daldatec.Engine
{
    [global::Daldatec.Internal.Engine.Engine]
    public class MultiLineGeometry : global::Daldatec.Engine.VectorGeometry
    {
        /// <summary>
        /// Native pointer, set by init and again by create.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IntPtr rep_;

        /// <summary>
        /// Runs once per type, on first use, and registers create with Factory.
        /// </summary>
        static unsafe MultiLineGeometry()
        {
            System.IntPtr eClassRep = new System.IntPtr((void*)camMultiLineGeometry_Import.camMultiLineGeometry_class());
            Factory.RegisterCreateInstanceCallback(eClassRep, create);
        }

        /// <summary>
        /// Same registration as the static constructor.
        /// </summary>
        private static unsafe void init_Class()
        {
            System.IntPtr eClassRep = new System.IntPtr((void*)camMultiLineGeometry_Import.camMultiLineGeometry_class());
            Factory.RegisterCreateInstanceCallback(eClassRep, create);
        }

        /// <summary>
        /// Factory callback; IntPtr.Zero gives null, anything else a wrapper built with the Init
        /// tag.
        /// </summary>
        internal static unsafe EngineObject create(IntPtr ptr)
        {
            if (ptr == System.IntPtr.Zero)
            {
                return null;
            }
            
            MultiLineGeometry result;
            System.IntPtr repCpp;
            System.IntPtr rep_;
            CamMultiLineGeometry* ptrTyped = ((CamMultiLineGeometry*)ptr.ToPointer());
            result = new MultiLineGeometry(EngineObject.EngineObjectConstructor.Init);
            // repCpp and the local rep_ hold the same address as ptr; the local shadows the field.
            repCpp = new System.IntPtr((void*)ptrTyped);
            rep_ = new System.IntPtr((void*)repCpp);
            result.init(rep_);
            result.rep_ = repCpp;
            return result;
        }

        protected MultiLineGeometry(EngineObject.EngineObjectConstructor noinit)
            : base(noinit)
        {
        }

        /// <summary>
        /// The base object is set up before rep_ is stored.
        /// </summary>
        protected unsafe void init(IntPtr rep)
        {
            System.IntPtr mappedIntPtr_0 = new System.IntPtr((void*)rep);
            base.init(mappedIntPtr_0);
            this.rep_ = rep;
        }
    }
    
}
