/*
 * Owns a native transform through rep_. The internal constructor stores the pointer, and
 * DestroyNativeInstance releases it and zeroes rep_. The equality operators compare the native
 * values rather than the wrapper references.
 */
namespace Daldatec.Engine {
    using System;
    using System.Runtime.InteropServices;
    
    
    public sealed partial class Transform : EngineValueType {
        /// <summary>
        /// Takes over the native transform, which Dispose frees.
        /// </summary>
        internal Transform(System.IntPtr rep) : base(EngineValueTypeConstructor.Init) {
            init(rep);
        }
        
        private void init(System.IntPtr rep) {
            rep_ = rep;
        }
        
        /// <summary>
        /// Runs destruct before delete and skips both for a null pointer. Clearing rep_ afterwards
        /// makes a second call do nothing.
        /// </summary>
        protected sealed override unsafe void DestroyNativeInstance() {
            Daldatec.Internal.Engine.dotnet_engine.CamTransform2* cpptr = ((Daldatec.Internal.Engine.dotnet_engine.CamTransform2*)(rep_.ToPointer()));
            if ((cpptr != null)) {
                Daldatec.Internal.Engine.dotnet_engine.Api.destruct(cpptr);
                Daldatec.Internal.Engine.dotnet_engine.Api.delete(cpptr);
            }
            rep_ = System.IntPtr.Zero;
        }
        
        /// <summary>
        /// Compares the native transforms. Two nulls are equal; null and a transform are not.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public static unsafe bool operator ==(Transform obj1, Transform obj2) {
            // Casting to object keeps these checks from calling this operator again. Both null
            // gives true and exactly one null gives false. Only two live transforms reach the
            // native comparison.
            if (((object)obj1 == null) || ((object)obj2 == null)) {
                return ((object)obj1 == (object)obj2);
            }
            return Daldatec.Internal.Engine.dotnet_engine.Api.equal(((Daldatec.Internal.Engine.dotnet_engine.CamTransform2*)(obj1.rep_.ToPointer())), ((Daldatec.Internal.Engine.dotnet_engine.CamTransform2*)(obj2.rep_.ToPointer())));
        }
        
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public static bool operator !=(Transform obj1, Transform obj2) {
            // Defined as the negation of ==, so the null rules carry over: null != null is false,
            // and null != a transform is true.
            if ((obj1 == obj2)) {
                return false;
            }
            else {
                return true;
            }
        }
    }
}
