/*
 * Wraps a native UTM projection object as a Projection subclass. The static constructor registers
 * create with Factory under the UTM interface id, so native pointers of that kind are returned as
 * this type. Each new instance is bound to its pointer through init.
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
    //  Universal Transverse Mercator (UTM) projection.
    //--------------------------------------------------------------------------
    [Engine]
    public class UtmProjection : Projection {

        static unsafe UtmProjection(){
            IntPtr iid = new IntPtr(Wrap.DaldatecEngine.GetUtmProjectionIid());
            Factory.RegisterCreateInstanceCallback(iid, create);
        }


        private static unsafe void init_Class(){
            IntPtr iid = new IntPtr(Wrap.DaldatecEngine.GetUtmProjectionIid());
            Factory.RegisterCreateInstanceCallback(iid, create);
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IntPtr rep_;

        internal static unsafe EngineObject create(IntPtr ptr){
            // Null pointers produce no wrapper.
            if (ptr == IntPtr.Zero)
                return null;
            CamUTM* cPtr = (CamUTM*) ptr;
            UtmProjection obj = new UtmProjection(EngineObjectConstructor.Init);
            IntPtr rep = new IntPtr(cPtr);
            IntPtr newptr = rep;
            IntPtr new_ptr = new IntPtr(newptr.ToPointer()); obj.init(new_ptr);
            obj.rep_ = rep;
            return obj;
        }

        protected UtmProjection(EngineObject.EngineObjectConstructor ctor) : base(ctor){
        }

        /// <summary>
        /// The base class gets the pointer first, then rep_ keeps a copy.
        /// </summary>
        protected unsafe void init(IntPtr rep){
            IntPtr new_ptr17 = new IntPtr(rep.ToPointer()); base.init(new_ptr17);
            rep_ = rep;
        }
    }
}
