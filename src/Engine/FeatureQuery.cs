/*
 * Wraps a native feature query object. The static constructor registers create with Factory under
 * the query's interface id. Factory then calls create for native pointers of that kind, and create
 * builds the object through the protected constructor and binds it with init.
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
    //  Constraint for the evaluation of the contents of a collection of features.
    //--------------------------------------------------------------------------
    [Engine]
    public partial class FeatureQuery : EngineObject {

        static unsafe FeatureQuery(){
            IntPtr iid = new IntPtr(Wrap.DaldatecEngine.GetFeatureQueryIid());
            Factory.RegisterCreateInstanceCallback(iid, create);
        }


        private static unsafe void init_Class(){
            IntPtr iid = new IntPtr(Wrap.DaldatecEngine.GetFeatureQueryIid());
            Factory.RegisterCreateInstanceCallback(iid, create);
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IntPtr rep_;

        internal static unsafe EngineObject create(IntPtr ptr){
            // Null pointers map to a null wrapper.
            if (ptr == IntPtr.Zero)
                return null;
            CamFeatureQuery* cPtr = (CamFeatureQuery*) ptr;
            FeatureQuery obj = new FeatureQuery(EngineObjectConstructor.Init);
            IntPtr rep = new IntPtr(cPtr);
            IntPtr newptr = rep;
            IntPtr new_ptr = new IntPtr(newptr.ToPointer()); obj.init(new_ptr);
            obj.rep_ = rep;
            return obj;
        }

        protected FeatureQuery(EngineObject.EngineObjectConstructor ctor) : base(ctor){
        }

        /// <summary>
        /// The pointer goes to EngineObject first, then a copy is kept in rep_.
        /// </summary>
        protected unsafe void init(IntPtr rep){
            IntPtr new_ptr10 = new IntPtr(rep.ToPointer()); base.init(new_ptr10);
            rep_ = rep;
        }
    }
}
