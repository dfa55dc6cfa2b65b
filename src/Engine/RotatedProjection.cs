/*
 * Wraps a native rotated projection object as a Projection subclass. When the class is first used,
 * create is registered with Factory under its interface id, so Factory can map native pointers of
 * that kind to this type. create builds the object through the protected tag constructor and binds
 * it with init.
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
    //--------------------------------------------------------------------------
    //  Projection performed on a rotated ellipsoid.
    //--------------------------------------------------------------------------
    [Engine]
    public class RotatedProjection : Projection {

        static unsafe RotatedProjection(){
            IntPtr iid = new IntPtr(Wrap.DaldatecEngine.GetRotatedProjectionIid());
            Factory.RegisterCreateInstanceCallback(iid, create);
        }


        private static unsafe void init_Class(){
            IntPtr iid = new IntPtr(Wrap.DaldatecEngine.GetRotatedProjectionIid());
            Factory.RegisterCreateInstanceCallback(iid, create);
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IntPtr rep_;

        internal static unsafe EngineObject create(IntPtr ptr){
            // No wrapper is made for a null pointer.
            if (ptr == IntPtr.Zero)
                return null;
            CamRotatedProjection* cPtr = (CamRotatedProjection*) ptr;
            RotatedProjection obj = new RotatedProjection(EngineObjectConstructor.Init);
            IntPtr rep = new IntPtr(cPtr);
            IntPtr newptr = rep;
            IntPtr new_ptr = new IntPtr(newptr.ToPointer()); obj.init(new_ptr);
            obj.rep_ = rep;
            return obj;
        }

        protected RotatedProjection(EngineObject.EngineObjectConstructor ctor) : base(ctor){
        }

        /// <summary>
        /// Passes the pointer up to the base class, then keeps it in rep_ as well.
        /// </summary>
        protected unsafe void init(IntPtr rep){
            IntPtr new_ptr21 = new IntPtr(rep.ToPointer()); base.init(new_ptr21);
            rep_ = rep;
        }
    }
}
