/*
 * Wraps a native query descriptor as a ResourceObject. Its static constructor calls init_Class,
 * which registers create with Factory under the query's interface id. create wraps a native
 * pointer and binds it through init.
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
    //  Descriptor of what features are of interest during an iteration over a DataSet.
    //--------------------------------------------------------------------------
    [Engine]
    public class Query : ResourceObject {

        static Query () {
            init_Class();
        }

        private static unsafe void init_Class(){
            IntPtr iid = new IntPtr(Wrap.DaldatecEngine.GetQueryIid());
            Factory.RegisterCreateInstanceCallback(iid, create);
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IntPtr rep_;

        internal static unsafe EngineObject create(IntPtr ptr){
            // A zero pointer means there is nothing to wrap, so null is returned.
            if (ptr == IntPtr.Zero)
                return null;
            CamQuery* cPtr = (CamQuery*) ptr;
            Query obj = new Query(EngineObjectConstructor.Init);
            IntPtr rep = new IntPtr(cPtr);
            IntPtr newptr = rep;
            IntPtr new_ptr = new IntPtr(newptr.ToPointer()); obj.init(new_ptr);
            obj.rep_ = rep;
            return obj;
        }

        protected Query(EngineObject.EngineObjectConstructor ctor) : base(ctor){
        }

        /// <summary>
        /// The base class receives the pointer before rep_ keeps its copy.
        /// </summary>
        protected unsafe void init(IntPtr rep){
            IntPtr new_ptr10 = new IntPtr(rep.ToPointer()); base.init(new_ptr10);
            rep_ = rep;
        }
    }
}
