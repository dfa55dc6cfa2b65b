/*
 * Wraps a native multi-polygon geometry for Factory, without memory-pressure tracking. The static
 * constructor calls init_Class, which registers create with Factory under the native class
 * pointer. create casts the pointer to CamMultiPolygonGeometry*, builds the wrapper with the Init
 * tag and passes the address to this class's init.
 */
using System;
using System.Diagnostics;
using Daldatec.Internal.Engine;

namespace Daldatec.Engine
{
    [global::Daldatec.Internal.Engine.Engine]
    public class MultiPolygonGeometry : global::Daldatec.Engine.VectorGeometry
    {
        /// <summary>
        /// Native pointer held by the wrapper; both init and create assign it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IntPtr rep_;

        /// <summary>
        /// Runs once per type, on first use, and registers through init_Class.
        /// </summary>
        static MultiPolygonGeometry()
        {
            init_Class();
        }

        private static unsafe void init_Class()
        {
            // The native class pointer keys create in Factory.
            System.IntPtr eClassRep = new System.IntPtr((void*)camMultiPolygonGeometry_Import.camMultiPolygonGeometry_class());
            Factory.RegisterCreateInstanceCallback(eClassRep, create);
        }

        /// <summary>
        /// init runs the base init first, and rep_ is assigned here again afterwards.
        /// </summary>
        internal static unsafe EngineObject create(IntPtr ptr)
        {
            if (ptr == System.IntPtr.Zero)
            {
                return null;
            }
            
            MultiPolygonGeometry result;
            System.IntPtr repCpp;
            System.IntPtr rep_;
            CamMultiPolygonGeometry* ptrTyped = ((CamMultiPolygonGeometry*)ptr.ToPointer());
            result = new MultiPolygonGeometry(EngineObject.EngineObjectConstructor.Init);
            // repCpp and the local rep_ hold the address of ptr; the local shadows the field.
            repCpp = new System.IntPtr((void*)ptrTyped);
            rep_ = new System.IntPtr((void*)repCpp);
            result.init(rep_);
            result.rep_ = repCpp;
            return result;
        }

        /// <summary>
        /// Protected; the tag is handed to the base constructor.
        /// </summary>
        protected MultiPolygonGeometry(EngineObject.EngineObjectConstructor noinit)
            : base(noinit)
        {
        }

        /// <summary>
        /// Sets up the base object, then stores the pointer.
        /// </summary>
        protected unsafe void init(IntPtr rep)
        {
            System.IntPtr mappedIntPtr_0 = new System.IntPtr((void*)rep);
            base.init(mappedIntPtr_0);
            this.rep_ = rep;
        }
    }
    
}
