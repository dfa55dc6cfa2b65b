using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Daldatec.Internal.Engine;

namespace Daldatec.Engine
{
    /// <summary>
    /// Represents a collection of rectangles that can represent any shape.
    /// </summary>
    /// <digest>Represents a collection of rectangles that can represent any shape.</digest>
    public sealed partial class RectangleSet : EngineValueType
    {
        /// <summary>
        /// Takes over the native rectangle set, which Dispose frees.
        /// </summary>
        internal RectangleSet(IntPtr rep) : base(EngineValueTypeConstructor.Init)
        {
            init(rep);
        }
        
        /// <summary>
        /// Only stores the pointer. This value type reports no memory pressure to the garbage
        /// collector.
        /// </summary>
        private void init(IntPtr rep)
        {
            rep_ = rep;
        }
        #region Destructor Support
        
        /// <digest>
        /// Destructor called to destroy the native instance.
        /// </digest>
        protected override unsafe void DestroyNativeInstance()
        {
            CamRectArea* p = (CamRectArea*)rep_.ToPointer();
            // A zero pointer skips native cleanup, which makes a second Dispose a no-op.
            if (p != null)
            {
                CeDotnetNative.CERectArea_finalize(p);
                CeDotnetNative.delete(p);
            }
            // Zeroing the pointer marks the set as disposed and stops a second delete of the same
            // native object.
            rep_ = System.IntPtr.Zero;
        }
        #endregion
        #region Operators
        
        /// <summary>
        /// Compares the native rectangle sets. Two nulls are equal; null and a set are not.
        /// </summary>
        [return:  MarshalAs(UnmanagedType.U1)]
        public static unsafe bool operator == (RectangleSet obj1, RectangleSet obj2)
        {
            if ((object)obj1 == null || (object)obj2 == null)
            {
                return (object)obj1 == (object)obj2;
            }
            return CeDotnetNative.CERectArea_equal((CamRectArea*)obj1.rep_.ToPointer(), (CamRectArea*)obj2.rep_.ToPointer());
        }
        
        [return:  MarshalAs(UnmanagedType.U1)]
        
        public static bool operator != (RectangleSet obj1, RectangleSet obj2)
        {
            // Defined as the negation of ==, so both operators always agree.
            return !(obj1 == obj2);
        }
        #endregion
    }
}
