/*
 * Wraps a native polynomial projection object as a Projection subclass. Registering create with
 * Factory under the polynomial projection's interface id, done in the static constructor, is what
 * lets Factory return this type for native pointers of that kind. create builds an empty instance
 * through the protected tag constructor and then binds it to the pointer with init.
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
    //  Projection method based on a polynomial.  Typically a number of first degree terms of a polynomial, but could also be a higher degree polynomial.
    //--------------------------------------------------------------------------
    [Engine]
    public class PolynomialProjection : Projection {

        static unsafe PolynomialProjection(){
            IntPtr iid = new IntPtr(Wrap.DaldatecEngine.GetPolynomialProjectionIid());
            Factory.RegisterCreateInstanceCallback(iid, create);
        }


        private static unsafe void init_Class(){
            IntPtr iid = new IntPtr(Wrap.DaldatecEngine.GetPolynomialProjectionIid());
            Factory.RegisterCreateInstanceCallback(iid, create);
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IntPtr rep_;

        internal static unsafe EngineObject create(IntPtr ptr){
            // A null pointer produces no object.
            if (ptr == IntPtr.Zero)
                return null;
            CamPolynomialProjection* cPtr = (CamPolynomialProjection*) ptr;
            PolynomialProjection obj = new PolynomialProjection(EngineObjectConstructor.Init);
            IntPtr rep = new IntPtr(cPtr);
            IntPtr newptr = rep;
            IntPtr new_ptr = new IntPtr(newptr.ToPointer()); obj.init(new_ptr);
            obj.rep_ = rep;
            return obj;
        }

        protected PolynomialProjection(EngineObject.EngineObjectConstructor ctor) : base(ctor){
        }

        /// <summary>
        /// Binds the base object first, then stores the pointer in rep_ for this class's own calls.
        /// </summary>
        protected unsafe void init(IntPtr rep){
            IntPtr new_ptr7 = new IntPtr(rep.ToPointer()); base.init(new_ptr7);
            rep_ = rep;
        }
    }
}
