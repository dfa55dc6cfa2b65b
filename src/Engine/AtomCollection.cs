/*
 * Presents a native engine list of Atom values as an IList<Atom>, with every read and write
 * forwarded to a NativeEngine list call on the pointer held in rep_. The static constructor
 * registers create with Factory under the native class pointer. create builds the wrapper, and
 * init hands the pointer to EngineObject before storing it here. Each member reaches the native
 * list through ListRep or through its own IsDisposed check, so any use after disposal throws
 * ObjectDisposedException.
 */
using System;
using System.Collections.Generic;
using Daldatec.Internal.Engine;

namespace Daldatec.Engine 
{
    /// <summary>
    /// Collection of Atom values.
    /// </summary>
    [System.Diagnostics.DebuggerTypeProxy(typeof(AtomCollection_DebugView))]
    [System.Diagnostics.DebuggerDisplay("Count = {Count}")]
    [Engine]
    public sealed partial class AtomCollection
        : EngineObject, IList<Atom>
    {
        /// <summary>
        /// Static constructor. Deals with polymorphic dispatch.
        /// </summary>
        unsafe static AtomCollection() 
        {
            // Maps the native class pointer to create in Factory, so a native pointer of this
            // class can be turned into an AtomCollection.
            System.IntPtr engPtr = (System.IntPtr)CamAtomCollection.GetClassIntPtr();
            Factory.RegisterCreateInstanceCallback(engPtr, AtomCollection.create);
        }

        /// <summary>
        /// Native list pointer passed to every NativeEngine call through ListRep; hidden from the
        /// debugger, which shows the elements through the debug view instead.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        unsafe private System.IntPtr rep_;

        /// <summary>
        /// Makes the same Factory registration as the static constructor.
        /// </summary>
        private static unsafe void init_Class() 
        {
            System.IntPtr engPtr = (System.IntPtr)CamAtomCollection.GetClassIntPtr();
            Factory.RegisterCreateInstanceCallback(engPtr, AtomCollection.create);
        }

        internal static unsafe EngineObject create(System.IntPtr ptr) 
        {
            // A null native pointer yields null rather than a wrapper.
            if(ptr == System.IntPtr.Zero) return null;

            AtomCollection cs = new AtomCollection(EngineObjectConstructor.Init);
            System.IntPtr rep = new System.IntPtr((CamAtomCollection*)ptr.ToPointer());

            // thisptr ends up with the same address as rep; the round trip through ToPointer does
            // not change it.
            System.IntPtr thisptr;
            {
                System.IntPtr thisptr_unboxed = rep;
                thisptr = new System.IntPtr(thisptr_unboxed.ToPointer());
            }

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

        private AtomCollection(EngineObjectConstructor tag)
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
                // Asked of the native list on every read; this class caches no count.
                return NativeEngine.ListCount(ListRep);
            }
        }

        /// <summary>
        /// The element at index; an index outside 0..Count-1 throws ArgumentOutOfRangeException.
        /// </summary>
        public Atom this[int index]
        {
            get
            {
                // No index check happens here; the index goes straight to NativeEngine and the
                // result is cast to Atom.
                return (Atom)NativeEngine.ListGet(ListRep, index);
            }
            set
            {
                NativeEngine.ListSet(ListRep, index, value);
            }
        }

        public void Add(Atom item)
        {
            // Appending is an insert at the current Count, so on a list of 3 Add places the item
            // at index 3; Count and the insert are two separate native calls.
            Insert(Count, item);
        }

        public void Insert(int index, Atom item)
        {
            NativeEngine.ListInsert(ListRep, index, item);
        }

        public int IndexOf(Atom item)
        {
            // Contains and Remove treat -1 from this call as not found.
            return NativeEngine.ListIndexOf(ListRep, item);
        }

        public bool Contains(Atom item)
        {
            return IndexOf(item) != -1;
        }

        public bool Remove(Atom item)
        {
            // Only the position that IndexOf reports is removed, so one call removes at most one
            // element; false means the list was left unchanged.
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
                // Always false, since every mutating member forwards to the native list.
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
                // Checked on every access, so Count, the indexer and each list operation throw
                // ObjectDisposedException after disposal instead of handing rep_ to native code.
                if (IsDisposed)
                {
                    throw new ObjectDisposedException("Cannot access disposed AtomCollection.");
                }
                return rep_;
            }
        }

        /// <remarks>
        /// Copies to.
        /// </remarks>
        /// <param name="array">The array.</param>
        /// <param name="arrayIndex">The array index.</param>
        public void CopyTo(Atom[] array, int arrayIndex) 
        {
            // Disposal is tested before the arguments, so a disposed collection throws
            // ObjectDisposedException even when array is null.
            if(IsDisposed)
                throw new ObjectDisposedException("Cannot access disposed AtomCollection.");
            if(array == null)
                throw new ArgumentNullException("array");
            if(arrayIndex < 0)
                throw new ArgumentOutOfRangeException("arrayIndex");
            if(array.Rank != 1)
                throw new ArgumentException("The array is not one-dimensional.", "array");
            // Room check: with an array of length 5, arrayIndex 3 and Count 3, only 2 slots
            // remain, so this throws before anything is copied.
            if(array.Length - arrayIndex < Count)
                throw new ArgumentException("The array is not large enough.", "array");
            {
                // Count is read once into count, then each element is fetched by index with one
                // native call and written at i + arrayIndex.
                for(int i = 0, count = Count; i != count; i++) 
                {
                    Atom item = this[i];
                    array[i + arrayIndex] = item;
                }
            }
        }

        /// <remarks>
        /// Gets the enumerator.
        /// </remarks>
        /// <returns>
        /// System.Collections.Generic.IEnumerator&lt;Atom&gt;.
        /// </returns>
        public System.Collections.Generic.IEnumerator<Atom> GetEnumerator() 
        {
            // Disposal is checked at the call, so a disposed collection fails as soon as
            // GetEnumerator is called.
            if(IsDisposed)
                throw new ObjectDisposedException("Cannot access disposed AtomCollection.");
            return new ListEnumerator<Atom>(this);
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

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() 
        {
            return this.GetEnumeratorNonGeneric();
        }

        /// <summary>
        /// Debugger handler for the dynamic collections.
        /// </summary>
        internal sealed class AtomCollection_DebugView 
        {
            private AtomCollection coll_;
            public AtomCollection_DebugView(AtomCollection coll) 
            {
                coll_ = coll;
            }

            /// <summary>
            /// RootHidden makes the debugger list the array's elements directly under the
            /// collection instead of under an Items node.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
            public Atom[] Items 
            {
                get 
                {
                    // Takes a snapshot: the array is sized from Count and filled by CopyTo, so a
                    // disposed collection throws here as well.
                    Atom[] tmp = new Atom[coll_.Count];
                    coll_.CopyTo(tmp, 0);
                    return tmp;
                }
            }
        }
    }
}
