/*
 * Wraps a native orthographic projection object as a Projection subclass. When the class is first
 * used, create is registered with Factory under this projection's interface id. Factory then calls
 * create to wrap native pointers of that kind, binding each new instance through init, which
 * passes the pointer up to the base class and keeps a copy in rep_.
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
    //  Orthographic projection.
    //--------------------------------------------------------------------------
    [Engine]
    public class OrthographicProjection : Projection {

        static unsafe OrthographicProjection(){
            IntPtr iid = new IntPtr(Wrap.DaldatecEngine.GetOrthographicProjectionIid());
            Factory.RegisterCreateInstanceCallback(iid, create);
        }


        private static unsafe void init_Class(){
            IntPtr iid = new IntPtr(Wrap.DaldatecEngine.GetOrthographicProjectionIid());
            Factory.RegisterCreateInstanceCallback(iid, create);
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IntPtr rep_;

        internal static unsafe EngineObject create(IntPtr ptr){
            // A null native pointer returns null instead of an unbound wrapper.
            if (ptr == IntPtr.Zero)
                return null;
            CamOrthographic* cPtr = (CamOrthographic*) ptr;
            OrthographicProjection obj = new OrthographicProjection(EngineObjectConstructor.Init);
            IntPtr rep = new IntPtr(cPtr);
            IntPtr newptr = rep;
            IntPtr new_ptr = new IntPtr(newptr.ToPointer()); obj.init(new_ptr);
            obj.rep_ = rep;
            return obj;
        }

        protected OrthographicProjection(EngineObject.EngineObjectConstructor ctor) : base(ctor){
        }

        /// <summary>
        /// The base class is bound first; rep_ then holds the same pointer for this class.
        /// </summary>
        protected unsafe void init(IntPtr rep){
            IntPtr new_ptr5 = new IntPtr(rep.ToPointer()); base.init(new_ptr5);
            rep_ = rep;
        }
    }
}
