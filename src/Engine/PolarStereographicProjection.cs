/*
 * Wraps a native polar stereographic projection object. The static constructor registers create
 * with Factory under its interface id, so native pointers of that kind come back as this type.
 * create makes the object through the protected tag constructor and binds it with init.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.Versioning;
using System.Security.Permissions;

using Daldatec.Internal.Engine;

namespace Daldatec.Engine
{
    [Engine]
    public class PolarStereographicProjection : Projection {

        static unsafe PolarStereographicProjection(){
            IntPtr iid = new IntPtr(Wrap.DaldatecEngine.GetPolarStereographicProjectionIid());
            Factory.RegisterCreateInstanceCallback(iid, create);
        }


        private static unsafe void init_Class(){
            IntPtr iid = new IntPtr(Wrap.DaldatecEngine.GetPolarStereographicProjectionIid());
            Factory.RegisterCreateInstanceCallback(iid, create);
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IntPtr rep_;

        internal static unsafe EngineObject create(IntPtr ptr){
            // Null in, null out.
            if (ptr == IntPtr.Zero)
                return null;
            CamPolarStereographic* cPtr = (CamPolarStereographic*) ptr;
            PolarStereographicProjection obj = new PolarStereographicProjection(EngineObjectConstructor.Init);
            IntPtr rep = new IntPtr(cPtr);
            IntPtr newptr = rep;
            IntPtr new_ptr = new IntPtr(newptr.ToPointer()); obj.init(new_ptr);
            obj.rep_ = rep;
            return obj;
        }

        protected PolarStereographicProjection(EngineObject.EngineObjectConstructor ctor) : base(ctor){
        }

        /// <summary>
        /// Hands the pointer to the base class, then keeps it in rep_.
        /// </summary>
        protected unsafe void init(IntPtr rep){
            IntPtr new_ptr22 = new IntPtr(rep.ToPointer()); base.init(new_ptr22);
            rep_ = rep;
        }
    }
}
