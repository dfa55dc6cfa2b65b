/*
 * Presents a native feature enumerator as IEnumerator<Feature>. MoveNext, Reset and Current all
 * forward to NativeEngine with the pointer held in rep_, so the position lives entirely on the
 * native side. Current wraps the native feature through Factory on every read, which means two
 * reads at the same position give two separate wrapper objects. The static constructor registers
 * create under the enumerator interface id, which lets Factory produce instances from native
 * pointers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.Versioning;
using System.Security.Permissions;

using Daldatec.Internal.Engine;

namespace Daldatec.Engine
{
    //--------------------------------------------------------------------------
    //  Enumeration of all features.
    //  An iterator that enumerates a query result.
    //--------------------------------------------------------------------------
    [Engine]
    public partial class FeatureEnumerator : EngineObject, System.Collections.Generic.IEnumerator<Feature>
    {


        protected FeatureEnumerator(EngineObjectConstructor tag) : base(tag) {
        }

        /// <summary>
        /// The feature at the native enumerator's position; throws InvalidOperationException
        /// before the first MoveNext and after the end.
        /// </summary>
        public Feature Current { get { return (Feature)Factory.CreateInstance(NativeEngine.EnumeratorCurrent(rep_)); } }

        public bool MoveNext(){
            return NativeEngine.EnumeratorMoveNext(rep_);
        }

        public void Reset(){
            NativeEngine.EnumeratorReset(rep_);
        }

        /// <summary>
        /// The non-generic Current forwards to the typed property, so it also creates a new wrapper
        /// on each read.
        /// </summary>
        object System.Collections.IEnumerator.Current { get { return Current; } }
        static unsafe FeatureEnumerator(){
            IntPtr iid = new IntPtr(Wrap.DaldatecEngine.GetFeatureEnumeratorIid());
            Factory.RegisterCreateInstanceCallback(iid, create);
        }


        private static unsafe void init_Class(){
            IntPtr iid = new IntPtr(Wrap.DaldatecEngine.GetFeatureEnumeratorIid());
            Factory.RegisterCreateInstanceCallback(iid, create);
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IntPtr rep_;

        /// <summary>
        /// A zero pointer yields null; any other pointer is bound through init before the new
        /// object is returned.
        /// </summary>
        internal static unsafe EngineObject create(IntPtr ptr){
            if (ptr == IntPtr.Zero)
                return null;
            CamFeatureEnumerator* cPtr = (CamFeatureEnumerator*) ptr;
            FeatureEnumerator obj = new FeatureEnumerator(EngineObjectConstructor.Init);
            IntPtr rep = new IntPtr(cPtr);
            IntPtr newptr = rep;
            IntPtr new_ptr = new IntPtr(newptr.ToPointer()); obj.init(new_ptr);
            obj.rep_ = rep;
            return obj;
        }

        /// <summary>
        /// The base object is bound before rep_ is set, so both share the same native pointer.
        /// </summary>
        protected unsafe void init(IntPtr rep){
            IntPtr new_ptr10 = new IntPtr(rep.ToPointer()); base.init(new_ptr10);
            rep_ = rep;
        }
    }
}
