/*
 * Exposes a native list of integers through IList<int>. Every member reads or changes the native
 * list through NativeEngine using the pointer from ListRep, and ListRep throws
 * ObjectDisposedException once the base object reports that it is disposed. Nothing is cached on
 * the managed side, so Count and the indexer always reflect the native state. Add, Contains and
 * Remove are built on Insert, IndexOf and RemoveAt, and enumeration is handed to ListEnumerator.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.Versioning;
using System.Security.Permissions;

using Daldatec.Internal.Engine;

namespace  Daldatec.Engine
{
    [Engine]
    [DebuggerTypeProxy(typeof(IntCollection.IntCollection_DebugView))]
    [DebuggerDisplay("Count = {Count}")]
    public sealed partial class IntCollection : EngineObject, System.Collections.Generic.IList<int> {
        /// <summary>
        /// Registration of create happens through init_Class the first time the type is used.
        /// </summary>
        static IntCollection () {
            init_Class();
        }

        private static unsafe void init_Class(){
            IntPtr iid = new IntPtr(Wrap.DaldatecEngine.GetIntCollectionIid());
            Factory.RegisterCreateInstanceCallback(iid, create);
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IntPtr rep_;

        internal static unsafe EngineObject create(IntPtr ptr){
            if (ptr == IntPtr.Zero)
                return null;
            IntCollection obj = new IntCollection(EngineObjectConstructor.Init);
            // The pointer is stored without casting to a native struct type.
            IntPtr rep = new IntPtr(ptr.ToPointer());
            IntPtr newptr = rep;
            IntPtr new_ptr = new IntPtr(newptr.ToPointer()); obj.init(new_ptr);
            obj.rep_ = rep;
            return obj;
        }

        protected unsafe void init(IntPtr rep){
            IntPtr new_ptr0 = new IntPtr(rep.ToPointer()); base.init(new_ptr0);
            rep_ = rep;
        }

        private IntCollection(EngineObjectConstructor tag) : base(tag) {
        }

        /// <summary>
        /// The number of elements in the native list.
        /// </summary>
        public int Count {
            get {
                return NativeEngine.ListCount(ListRep);
            }
        }

        /// <summary>
        /// The element at index; an index outside 0..Count-1 throws ArgumentOutOfRangeException.
        /// </summary>
        public int this[int index] {
            get {
                return (int)NativeEngine.ListGet(ListRep, index);
            }
            set {
                NativeEngine.ListSet(ListRep, index, value);
            }
        }

        public void Add(int item) {
            // Appending is an insert at index Count; with 3 elements, for example, the new item
            // goes to index 3.
            Insert(Count, item);
        }

        public void Insert(int index, int item) {
            NativeEngine.ListInsert(ListRep, index, item);
        }

        public int IndexOf(int item) {
            return NativeEngine.ListIndexOf(ListRep, item);
        }

        public bool Contains(int item) {
            // A missing item gives an IndexOf result of -1, and that is what makes this false.
            return IndexOf(item) != -1;
        }

        public bool Remove(int item) {
            // Only the single index returned by IndexOf is removed, so one call removes at most
            // one element; an absent item returns false and leaves the list unchanged.
            int index = IndexOf(item);
            if (index == -1) {
                return false;
            }
            RemoveAt(index);
            return true;
        }

        public void RemoveAt(int index) {
            NativeEngine.ListRemoveAt(ListRep, index);
        }

        public void Clear() {
            NativeEngine.ListClear(ListRep);
        }

        public bool IsReadOnly {
            get {
                // Always false, matching the Insert, setter and remove members, which all write to
                // the native list.
                return false;
            }
        }

        /// <summary>
        /// The native list; throws once the collection is disposed.
        /// </summary>
        private IntPtr ListRep {
            get {
                if (IsDisposed) {
                    throw new ObjectDisposedException("Cannot access disposed IntCollection.");
                }
                return rep_;
            }
        }

        public void CopyTo(int[] array, int arrayIndex) {
            // All checks run before any element is copied, so a failing call leaves array
            // untouched.
            if (this.IsDisposed)
                throw new ObjectDisposedException("Cannot access disposed IntCollection.");
            if (array == null)
                throw new System.ArgumentNullException("array");
            if (arrayIndex < 0)
                throw new System.ArgumentOutOfRangeException("arrayIndex");
            if (array.Rank != 1)
                throw new System.ArgumentException("The array is not one-dimensional.", "array");
            // Room check: with Length 10, arrayIndex 8 and Count 3, only 2 slots remain, so this
            // throws.
            if ((array.Length - arrayIndex) < this.Count)
                throw new System.ArgumentException("The array is not large enough.", "array");
            // Count is read once, and each element is then fetched through the indexer, one native
            // call per element.
            int count = this.Count;
            for (int i = 0; i != count; ++i)
                array[i + arrayIndex] = (int) (this[i]);
        }

        public System.Collections.Generic.IEnumerator<int> GetEnumerator() {
            // Disposal is checked at once here, before any enumerator is created.
            if (this.IsDisposed)
                throw new ObjectDisposedException("Cannot access disposed IntCollection.");
            return new ListEnumerator<int>(this);
        } 

        /// <summary>
        /// This public non-generic form is what the explicit IEnumerable.GetEnumerator routes
        /// through.
        /// </summary>
        public System.Collections.IEnumerator GetEnumeratorNonGeneric() {
            return GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
            return this.GetEnumeratorNonGeneric();
        }

        /// <summary>
        /// Debugger proxy named in the DebuggerTypeProxy attribute; it shows the elements as a flat
        /// array instead of the wrapper's fields.
        /// </summary>
        internal sealed class IntCollection_DebugView
        {
            private IntCollection coll_;

            public IntCollection_DebugView(IntCollection coll)
            {
                this.coll_ = coll;
            }

            [DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
            public int[] Items {
                get {
                    // The snapshot is sized from Count and filled by CopyTo, so inspecting a
                    // disposed collection throws here as well.
                    int[] result = new int[coll_.Count];
                    coll_.CopyTo(result, 0);
                    return result;
                }
            }
        }
    }
}
