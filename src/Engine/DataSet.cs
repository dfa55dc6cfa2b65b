/*
 * Wraps a native data set object as a managed ResourceObject. The static constructor registers
 * create with Factory under the data set interface id, so Factory can turn a native pointer of
 * that kind into a DataSet. create builds an empty instance through the protected tag constructor
 * and then binds it to the pointer with init. init hands the pointer to the base class before
 * keeping its own copy in rep_.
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
    //  Represent a set of features or raster objects hosted in different information sources.
    //--------------------------------------------------------------------------
    [Engine]
    public class DataSet : ResourceObject {

        static unsafe DataSet(){
            IntPtr iid = new IntPtr(Wrap.DaldatecEngine.GetDataSetIid());
            Factory.RegisterCreateInstanceCallback(iid, create);
        }


        private static unsafe void init_Class(){
            IntPtr iid = new IntPtr(Wrap.DaldatecEngine.GetDataSetIid());
            Factory.RegisterCreateInstanceCallback(iid, create);
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IntPtr rep_;

        internal static unsafe EngineObject create(IntPtr ptr){
            // A null native pointer gives no wrapper at all, rather than an object bound to
            // nothing.
            if (ptr == IntPtr.Zero)
                return null;
            CamDataSet* cPtr = (CamDataSet*) ptr;
            DataSet obj = new DataSet(EngineObjectConstructor.Init);
            IntPtr rep = new IntPtr(cPtr);
            IntPtr newptr = rep;
            IntPtr new_ptr = new IntPtr(newptr.ToPointer()); obj.init(new_ptr);
            obj.rep_ = rep;
            return obj;
        }

        protected DataSet(EngineObject.EngineObjectConstructor ctor) : base(ctor){
        }

        /// <summary>
        /// The base class receives the pointer first, and only then is it stored in rep_ for this
        /// class's own use.
        /// </summary>
        protected unsafe void init(IntPtr rep){
            IntPtr new_ptr33 = new IntPtr(rep.ToPointer()); base.init(new_ptr33);
            rep_ = rep;
        }
    }
}
