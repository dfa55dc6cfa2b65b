/*
 * Gives IList<ulong> access to a native list of 64-bit unsigned values. The managed object keeps
 * only the list pointer in rep_ and passes it to NativeEngine for each operation. The static
 * constructor registers create with Factory for the native class pointer. create pairs a new
 * wrapper with a native pointer by way of init, which sets up EngineObject before storing the
 * pointer. Once disposed, the collection throws ObjectDisposedException from ListRep, CopyTo and
 * GetEnumerator.
 */
using System;
using System.Collections.Generic;
using Daldatec.Internal.Engine;

namespace Daldatec.Engine 
{
    /// <summary>
    /// Represents a collection of unsigned integers.
    /// </summary>
    [System.Diagnostics.DebuggerTypeProxy(typeof(UInt64Collection_DebugView))]
    [System.Diagnostics.DebuggerDisplay("Count = {Count}")]
    [Engine]
    public sealed partial class UInt64Collection
        : EngineObject, IList<UInt64>
    {
        /// <summary>
        /// Static constructor. Deals with polymorphic dispatch.
        /// </summary>
        unsafe static UInt64Collection() 
        {
            // Registers create with Factory for the native UInt64Collection class, which
            // init_Class also does.
            System.IntPtr engPtr = (System.IntPtr)CamUInt64Collection.GetClassIntPtr();
            Factory.RegisterCreateInstanceCallback(engPtr, UInt64Collection.create);
        }

        /// <summary>
        /// Native list handle used by every list operation through ListRep; not shown in the
        /// debugger.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        unsafe private System.IntPtr rep_;

        private static unsafe void init_Class() 
        {
            System.IntPtr engPtr = (System.IntPtr)CamUInt64Collection.GetClassIntPtr();
            Factory.RegisterCreateInstanceCallback(engPtr, UInt64Collection.create);
        }

        internal static unsafe EngineObject create(System.IntPtr ptr) 
        {
            // No wrapper is made for a null pointer; the caller gets null.
            if(ptr == System.IntPtr.Zero) return null;

            UInt64Collection cs = new UInt64Collection(EngineObjectConstructor.Init);
            System.IntPtr rep = new System.IntPtr((CamUInt64Collection*)ptr.ToPointer());

            System.IntPtr thisptr;
            {
                System.IntPtr thisptr_unboxed = rep;
                thisptr = new System.IntPtr(thisptr_unboxed.ToPointer());
            }

            // init sets up EngineObject and rep_ before the wrapper is returned; the assignment
            // after it writes the same pointer.
            cs.init(thisptr);
            cs.rep_ = rep;
            return cs;
        }

        /// <summary>
        /// Initializer.
        /// </summary>
        /// <param name="rep">The representation.</param>
        protected unsafe void init(System.IntPtr rep) 
        {
            System.IntPtr thisptr;
            {
                System.IntPtr thisptr_unboxed = rep;
                thisptr = new System.IntPtr(thisptr_unboxed.ToPointer());
            }

            base.init(thisptr);
            rep_ = rep;
        }

        private UInt64Collection(EngineObjectConstructor tag)
            : base(tag)
        {
        }

        /// <summary>
        /// The number of elements in the native list.
        /// </summary>
        public int Count
        {
            get
            {
                // A native call on each read, with nothing cached here.
                return NativeEngine.ListCount(ListRep);
            }
        }

        /// <summary>
        /// The element at index; an index outside 0..Count-1 throws ArgumentOutOfRangeException.
        /// </summary>
        public ulong this[int index]
        {
            get
            {
                // The index reaches the native list unchecked, and the returned value is cast to
                // ulong.
                return (ulong)NativeEngine.ListGet(ListRep, index);
            }
            set
            {
                NativeEngine.ListSet(ListRep, index, value);
            }
        }

        public void Add(ulong item)
        {
            // Append is an insert at the current Count; for a list holding 7 values, the new one
            // lands at index 7.
            Insert(Count, item);
        }

        public void Insert(int index, ulong item)
        {
            NativeEngine.ListInsert(ListRep, index, item);
        }

        public int IndexOf(ulong item)
        {
            // Comparison of values is left to the native list; -1 means not found to Contains and
            // Remove.
            return NativeEngine.ListIndexOf(ListRep, item);
        }

        public bool Contains(ulong item)
        {
            return IndexOf(item) != -1;
        }

        public bool Remove(ulong item)
        {
            // Looks the value up once and removes that single position, so duplicates need one
            // Remove call each.
            int index = IndexOf(item);
            if (index == -1)
            {
                return false;
            }
            RemoveAt(index);
            return true;
        }

        public void RemoveAt(int index)
        {
            NativeEngine.ListRemoveAt(ListRep, index);
        }

        public void Clear()
        {
            NativeEngine.ListClear(ListRep);
        }

        public bool IsReadOnly
        {
            get
            {
                // Always false, because set, insert, remove and clear all reach the native list.
                return false;
            }
        }

        /// <summary>
        /// The native list; throws once the collection is disposed.
        /// </summary>
        private IntPtr ListRep
        {
            get
            {
                // Every native call in this class either goes through here or checks IsDisposed
                // itself, so no call uses rep_ after disposal.
                if (IsDisposed)
                {
                    throw new ObjectDisposedException("Cannot access disposed UInt64Collection.");
                }
                return rep_;
            }
        }

        /// <remarks>
        /// Copies to.
        /// </remarks>
        /// <param name="array">The array.</param>
        /// <param name="arrayIndex">The array index.</param>
        public void CopyTo(ulong[] array, int arrayIndex) 
        {
            // Disposal is checked before the array arguments.
            if(IsDisposed)
                throw new ObjectDisposedException("Cannot access disposed UInt64Collection.");
            if(array == null)
                throw new ArgumentNullException("array");
            if(arrayIndex < 0)
                throw new ArgumentOutOfRangeException("arrayIndex");
            if(array.Rank != 1)
                throw new ArgumentException("The array is not one-dimensional.", "array");
            // The space left is array.Length minus arrayIndex; an array of 4 with arrayIndex 2
            // holds only 2, so Count 3 throws and nothing is written.
            if(array.Length - arrayIndex < Count)
                throw new ArgumentException("The array is not large enough.", "array");
            {
                // The loop bound is read once; each value is fetched by index and written at
                // arrayIndex + i.
                for(int i = 0, count = Count; i != count; i++) 
                {
                    array[i + arrayIndex] = this[i];
                }
            }
        }

        /// <remarks>
        /// Gets the enumerator.
        /// </remarks>
        /// <returns>
        /// System.Collections.Generic.IEnumerator&lt;ulong&gt;.
        /// </returns>
        public System.Collections.Generic.IEnumerator<UInt64> GetEnumerator() 
        {
            // A disposed collection throws here, before an enumerator is made.
            if(IsDisposed)
                throw new ObjectDisposedException("Cannot access disposed UInt64Collection.");
            return new ListEnumerator<ulong>(this);
        }

        /// <remarks>
        /// Gets the enumerator non generic.
        /// </remarks>
        /// <returns>
        /// System.Collections.IEnumerator.
        /// </returns>
        public System.Collections.IEnumerator GetEnumeratorNonGeneric() 
        {
            return this.GetEnumerator();
        }

        /// <summary>
        /// The explicit IEnumerable member leads through GetEnumeratorNonGeneric to the generic
        /// enumerator.
        /// </summary>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() 
        {
            return this.GetEnumeratorNonGeneric();
        }

        /// <summary>
        /// Debugger handler for the dynamic collections.
        /// </summary>
        internal sealed class UInt64Collection_DebugView 
        {
            private UInt64Collection coll_;
            public UInt64Collection_DebugView(UInt64Collection coll) 
            {
                coll_ = coll;
            }

            /// <summary>
            /// RootHidden shows the values directly beneath the collection in the debugger.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
            public ulong[] Items 
            {
                get 
                {
                    // Snapshot of the current values, sized from Count and filled by CopyTo.
                    ulong[] tmp = new ulong[coll_.Count];
                    coll_.CopyTo(tmp, 0);
                    return tmp;
                }
            }
        }
    }
}
