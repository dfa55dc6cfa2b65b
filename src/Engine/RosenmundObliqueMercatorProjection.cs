/*
 * Wraps a native Rosenmund oblique Mercator projection object as a Projection subclass. The static
 * constructor registers create with Factory under this projection's interface id. Factory uses
 * create to turn native pointers of that kind into instances, and each instance is bound through
 * init.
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
    public class RosenmundObliqueMercatorProjection : Projection {

        static unsafe RosenmundObliqueMercatorProjection(){
            IntPtr iid = new IntPtr(Wrap.DaldatecEngine.GetRosenmundObliqueMercatorProjectionIid());
            Factory.RegisterCreateInstanceCallback(iid, create);
        }


        private static unsafe void init_Class(){
            IntPtr iid = new IntPtr(Wrap.DaldatecEngine.GetRosenmundObliqueMercatorProjectionIid());
            Factory.RegisterCreateInstanceCallback(iid, create);
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IntPtr rep_;

        internal static unsafe EngineObject create(IntPtr ptr){
            // Returns null for a null pointer rather than an unbound object.
            if (ptr == IntPtr.Zero)
                return null;
            CamRosenmundObliqueMercator* cPtr = (CamRosenmundObliqueMercator*) ptr;
            RosenmundObliqueMercatorProjection obj = new RosenmundObliqueMercatorProjection(EngineObjectConstructor.Init);
            IntPtr rep = new IntPtr(cPtr);
            IntPtr newptr = rep;
            IntPtr new_ptr = new IntPtr(newptr.ToPointer()); obj.init(new_ptr);
            obj.rep_ = rep;
            return obj;
        }

        protected RosenmundObliqueMercatorProjection(EngineObject.EngineObjectConstructor ctor) : base(ctor){
        }

        /// <summary>
        /// Base binding comes first, and rep_ then mirrors the same pointer.
        /// </summary>
        protected unsafe void init(IntPtr rep){
            IntPtr new_ptr22 = new IntPtr(rep.ToPointer()); base.init(new_ptr22);
            rep_ = rep;
        }
    }
}
