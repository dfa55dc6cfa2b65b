/*
 * Wraps a native CamGroundMarkOp as a UnaryOperator. The static constructor registers create with
 * Factory under the key from Module1.kbn. create then turns each non-zero native pointer into a
 * new wrapper, and init hands that pointer to the UnaryOperator base before storing it in rep_.
 */
using System;
using System.Diagnostics;

using Daldatec.Internal.Engine;

namespace Daldatec.Engine
{
    [Engine]
    public class GroundMarkOperator : UnaryOperator 
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IntPtr rep_;

        static unsafe GroundMarkOperator() 
        {
            IntPtr key = new IntPtr(Module1.kbn());
            Factory.RegisterCreateInstanceCallback(key, create);
        }

        private unsafe static void init_Class()
        {
            IntPtr key = new IntPtr(Module1.kbn());
            Factory.RegisterCreateInstanceCallback(key, create);
        }

        internal static unsafe EngineObject create(IntPtr ptr)
        {
            // A zero pointer returns null instead of a wrapper.
            if (ptr == IntPtr.Zero)
            {
                return null;
            }

            CamGroundMarkOp* cptr = (CamGroundMarkOp*)ptr.ToPointer();

            GroundMarkOperator instance = new GroundMarkOperator(EngineObjectConstructor.Init);
            IntPtr tmpptr = new IntPtr(cptr);
            IntPtr basePtr = new IntPtr(tmpptr.ToPointer());
            instance.init(basePtr);
            instance.rep_ = tmpptr;
            return instance;
        }

        protected GroundMarkOperator(EngineObjectConstructor a) : base(a)
        {
        }

        /// <summary>
        /// The pointer goes to base.init first, so the operator's base members are bound before
        /// rep_ is stored.
        /// </summary>
        protected unsafe void init(IntPtr rep)
        {
            IntPtr basePtr = new IntPtr(rep.ToPointer());
            base.init(basePtr);
            rep_ = rep;
        }
    }
}
