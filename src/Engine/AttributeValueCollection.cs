/*
 * Exposes a native list of AttributeValue items through IList<AttributeValue> and holds no
 * elements itself: counting, lookup, insertion, removal and clearing are all NativeEngine calls on
 * the pointer in rep_. Factory learns about create from the static constructor, keyed by the
 * native class pointer. create makes the wrapper and attaches that pointer through init, which
 * first initializes EngineObject. After disposal, access throws ObjectDisposedException, either
 * from ListRep or from the checks in CopyTo and GetEnumerator. The enumerator and the debugger
 * view are built on Count, the indexer and CopyTo.
 */
using System;
using System.Collections.Generic;
using Daldatec.Internal.Engine;

namespace Daldatec.Engine 
{
    /// <summary>
    /// A collection of AttributeValue. Each AttributeValue contains an Attribute/AttributeClass pair and its corresponding arguments.
    /// </summary>
    [System.Diagnostics.DebuggerTypeProxy(typeof(AttributeValueCollection_DebugView))]
    [System.Diagnostics.DebuggerDisplay("Count = {Count}")]
    [Engine]
    public sealed partial class AttributeValueCollection
        : EngineObject, IList<AttributeValue>
    {
        /// <summary>
        /// Static constructor. Deals with polymorphic dispatch.
        /// </summary>
        unsafe static AttributeValueCollection() 
        {
            // Registers create for this native class pointer, so Factory can wrap native
            // AttributeValueCollection pointers; init_Class repeats the same two calls.
            System.IntPtr engPtr = (System.IntPtr)CamAttributeValueCollection.GetClassIntPtr();
            Factory.RegisterCreateInstanceCallback(engPtr, AttributeValueCollection.create);
        }

        /// <summary>
        /// The only link to the native list; ListRep returns it to each list member, and the
        /// debugger does not show it directly.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        unsafe private System.IntPtr rep_;

        private static unsafe void init_Class() 
        {
            System.IntPtr engPtr = (System.IntPtr)CamAttributeValueCollection.GetClassIntPtr();
            Factory.RegisterCreateInstanceCallback(engPtr, AttributeValueCollection.create);
        }

        internal static unsafe EngineObject create(System.IntPtr ptr) 
        {
            // Returns null for a null native pointer, so no wrapper is made around nothing.
            if(ptr == System.IntPtr.Zero) return null;

            AttributeValueCollection cs = new AttributeValueCollection(EngineObjectConstructor.Init);
            System.IntPtr rep = new System.IntPtr((CamAttributeValueCollection*)ptr.ToPointer());

            System.IntPtr thisptr;
            {
                System.IntPtr thisptr_unboxed = rep;
                thisptr = new System.IntPtr(thisptr_unboxed.ToPointer());
            }

            // init gives the pointer to EngineObject and stores it in rep_ before the wrapper is
            // returned.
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

            // rep_ is set only after EngineObject has been initialized with the same address.
            base.init(thisptr);
            rep_ = rep;
        }

        private AttributeValueCollection(EngineObjectConstructor tag)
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
                // Read from the native list on each call, so the value is current whenever it is
                // asked for.
                return NativeEngine.ListCount(ListRep);
            }
        }

        /// <summary>
        /// The element at index; an index outside 0..Count-1 throws ArgumentOutOfRangeException.
        /// </summary>
        public AttributeValue this[int index]
        {
            get
            {
                // The index is not checked in managed code; whatever ListGet returns is cast to
                // AttributeValue.
                return (AttributeValue)NativeEngine.ListGet(ListRep, index);
            }
            set
            {
                NativeEngine.ListSet(ListRep, index, value);
            }
        }

        public void Add(AttributeValue item)
        {
            // Inserting at Count appends: on an empty list the item goes to index 0, on a list of
            // 4 to index 4.
            Insert(Count, item);
        }

        public void Insert(int index, AttributeValue item)
        {
            NativeEngine.ListInsert(ListRep, index, item);
        }

        public int IndexOf(AttributeValue item)
        {
            // The value returned here is the only source for Contains and Remove; -1 means absent.
            return NativeEngine.ListIndexOf(ListRep, item);
        }

        public bool Contains(AttributeValue item)
        {
            return IndexOf(item) != -1;
        }

        public bool Remove(AttributeValue item)
        {
            // A single lookup followed by RemoveAt at that index, so one call removes at most one
            // element and returns false if none was found.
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
                // Fixed at false, because the native list accepts the set, insert, remove and
                // clear calls above.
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
                // Guards every native call made through this property, so disposal surfaces as
                // ObjectDisposedException and not as a call on an old pointer.
                if (IsDisposed)
                {
                    throw new ObjectDisposedException("Cannot access disposed AttributeValueCollection.");
                }
                return rep_;
            }
        }

        /// <remarks>
        /// Copies to.
        /// </remarks>
        /// <param name="array">The array.</param>
        /// <param name="arrayIndex">The array index.</param>
        public void CopyTo(AttributeValue[] array, int arrayIndex) 
        {
            // The disposed check comes first, ahead of the null, range and size checks on the
            // array.
            if(IsDisposed)
                throw new ObjectDisposedException("Cannot access disposed AttributeValueCollection.");
            if(array == null)
                throw new ArgumentNullException("array");
            if(arrayIndex < 0)
                throw new ArgumentOutOfRangeException("arrayIndex");
            if(array.Rank != 1)
                throw new ArgumentException("The array is not one-dimensional.", "array");
            // The free room is array.Length minus arrayIndex; for a length of 10, arrayIndex 8 and
            // Count 3 it is 2, so the call throws and copies nothing.
            if(array.Length - arrayIndex < Count)
                throw new ArgumentException("The array is not large enough.", "array");
            {
                // The loop bound is captured once; each element is read through the indexer and
                // placed at arrayIndex + i.
                for(int i = 0, count = Count; i != count; i++) 
                {
                    AttributeValue item = this[i];
                    array[i + arrayIndex] = item;
                }
            }
        }

        /// <remarks>
        /// Gets the enumerator.
        /// </remarks>
        /// <returns>
        /// System.Collections.Generic.IEnumerator&lt;AttributeValue&gt;.
        /// </returns>
        public System.Collections.Generic.IEnumerator<AttributeValue> GetEnumerator() 
        {
            // Fails at the call when the collection is disposed, before any enumerator is created.
            if(IsDisposed)
                throw new ObjectDisposedException("Cannot access disposed AttributeValueCollection.");
            return new ListEnumerator<AttributeValue>(this);
        }

        /// <remarks>
        /// Gets the enumerator non generic.
        /// </remarks>
        /// <returns>
        /// System.Collections.IEnumerator.
        /// </returns>
        public System.Collections.IEnumerator GetEnumeratorNonGeneric() 
        {
            // Both the named non-generic method and the explicit IEnumerable member return the
            // generic enumerator.
            return this.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() 
        {
            return this.GetEnumeratorNonGeneric();
        }

        /// <summary>
        /// Debugger handler for the dynamic collections.
        /// </summary>
        internal sealed class AttributeValueCollection_DebugView 
        {
            private AttributeValueCollection coll_;
            public AttributeValueCollection_DebugView(AttributeValueCollection coll) 
            {
                coll_ = coll;
            }

            /// <summary>
            /// RootHidden places the elements straight under the collection in the debugger, with
            /// no Items level in between.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
            public AttributeValue[] Items 
            {
                get 
                {
                    // Copies the current contents into a fresh array sized by Count, so the
                    // debugger shows a snapshot.
                    AttributeValue[] tmp = new AttributeValue[coll_.Count];
                    coll_.CopyTo(tmp, 0);
                    return tmp;
                }
            }
        }
    }
}
