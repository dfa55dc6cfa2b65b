/*
 * Wraps a native transverse Mercator projection object as a Projection subclass. Registering
 * create with Factory under the projection's interface id, done when the class is first used, lets
 * Factory return this type for native pointers of that kind. create builds an empty instance
 * through the protected tag constructor and then binds it with init.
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
    //  Transverse, Gauss Conformal or Gauss-Kruger Mercator projection.
    //--------------------------------------------------------------------------
    [Engine]
    public class TransverseMercatorProjection : Projection {

        static unsafe TransverseMercatorProjection(){
            IntPtr iid = new IntPtr(Wrap.DaldatecEngine.GetTransverseMercatorProjectionIid());
            Factory.RegisterCreateInstanceCallback(iid, create);
        }


        private static unsafe void init_Class(){
            IntPtr iid = new IntPtr(Wrap.DaldatecEngine.GetTransverseMercatorProjectionIid());
            Factory.RegisterCreateInstanceCallback(iid, create);
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IntPtr rep_;

        internal static unsafe EngineObject create(IntPtr ptr){
            // A null native pointer is passed back as null.
            if (ptr == IntPtr.Zero)
                return null;
            CamTransverseMercator* cPtr = (CamTransverseMercator*) ptr;
            TransverseMercatorProjection obj = new TransverseMercatorProjection(EngineObjectConstructor.Init);
            IntPtr rep = new IntPtr(cPtr);
            IntPtr newptr = rep;
            IntPtr new_ptr = new IntPtr(newptr.ToPointer()); obj.init(new_ptr);
            obj.rep_ = rep;
            return obj;
        }

        protected TransverseMercatorProjection(EngineObject.EngineObjectConstructor ctor) : base(ctor){
        }

        /// <summary>
        /// Binds the base object with the pointer first, then stores the same pointer in rep_.
        /// </summary>
        protected unsafe void init(IntPtr rep){
            IntPtr new_ptr22 = new IntPtr(rep.ToPointer()); base.init(new_ptr22);
            rep_ = rep;
        }
    }
}
