/*
 * Wraps a native CamFeatureInteraction object in a managed EngineObject. The static constructor
 * registers create with Factory under the key from Module1.kch, so Factory can build this wrapper
 * for a native pointer of that kind. create makes an uninitialised instance and passes the pointer
 * to init, which gives it to the base class and keeps it in rep_.
 */
using System;
using System.Diagnostics;

using Daldatec.Internal.Engine;

namespace Daldatec.Engine
{
    [Engine]
    public partial class FeatureInteraction : EngineObject 
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IntPtr rep_;

        static unsafe FeatureInteraction() 
        {
            IntPtr key = new IntPtr(Module1.kch());
            Factory.RegisterCreateInstanceCallback(key, create);
        }

        private unsafe static void init_Class()
        {
            IntPtr key = new IntPtr(Module1.kch());
            Factory.RegisterCreateInstanceCallback(key, create);
        }

        internal static unsafe EngineObject create(IntPtr ptr)
        {
            // A zero pointer yields null, so callers get no wrapper around a missing native
            // object.
            if (ptr == IntPtr.Zero)
            {
                return null;
            }

            CamFeatureInteraction* cptr = (CamFeatureInteraction*)ptr.ToPointer();

            FeatureInteraction instance = new FeatureInteraction(EngineObjectConstructor.Init);
            IntPtr tmpptr = new IntPtr(cptr);
            IntPtr basePtr = new IntPtr(tmpptr.ToPointer());
            instance.init(basePtr);
            instance.rep_ = tmpptr;
            return instance;
        }

        protected FeatureInteraction(EngineObjectConstructor a) : base(a)
        {
        }

        /// <summary>
        /// The base class must receive the pointer before rep_ is set, so EngineObject members work
        /// on the same native object.
        /// </summary>
        protected unsafe void init(IntPtr rep)
        {
            IntPtr basePtr = new IntPtr(rep.ToPointer());
            base.init(basePtr);
            rep_ = rep;
        }
    }
}
