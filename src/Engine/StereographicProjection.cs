/*
 * Wraps a native stereographic projection object. The static constructor registers create with
 * Factory under this projection's interface id. create turns a native pointer into an instance and
 * binds it through init, which also binds the base class.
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
    public class StereographicProjection : Projection {

        static unsafe StereographicProjection(){
            IntPtr iid = new IntPtr(Wrap.DaldatecEngine.GetStereographicProjectionIid());
            Factory.RegisterCreateInstanceCallback(iid, create);
        }


        private static unsafe void init_Class(){
            IntPtr iid = new IntPtr(Wrap.DaldatecEngine.GetStereographicProjectionIid());
            Factory.RegisterCreateInstanceCallback(iid, create);
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IntPtr rep_;

        internal static unsafe EngineObject create(IntPtr ptr){
            // Null pointer gives a null result.
            if (ptr == IntPtr.Zero)
                return null;
            CamStereographic* cPtr = (CamStereographic*) ptr;
            StereographicProjection obj = new StereographicProjection(EngineObjectConstructor.Init);
            IntPtr rep = new IntPtr(cPtr);
            IntPtr newptr = rep;
            IntPtr new_ptr = new IntPtr(newptr.ToPointer()); obj.init(new_ptr);
            obj.rep_ = rep;
            return obj;
        }

        protected StereographicProjection(EngineObject.EngineObjectConstructor ctor) : base(ctor){
        }

        /// <summary>
        /// The base class is bound before rep_ is set.
        /// </summary>
        protected unsafe void init(IntPtr rep){
            IntPtr new_ptr23 = new IntPtr(rep.ToPointer()); base.init(new_ptr23);
            rep_ = rep;
        }
    }
}
