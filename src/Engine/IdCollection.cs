/*
 * Exposes a native engine list of Id values as an IList. Unlike the wrapper-object collections,
 * Ids are handed to NativeEngine as values and read back by a direct cast, so there is no ToItem
 * or Factory step. Each member still reaches the list through ListRep, which throws after
 * disposal. The static constructor registers create with Factory; create binds the native pointer
 * through init into EngineObject and rep_.
 */
using System;
using Daldatec.Internal.Engine;
using System.Collections.Generic;

namespace Daldatec.Engine
{
    [Daldatec.Internal.Engine.Engine]
    [System.Diagnostics.DebuggerTypeProxy(typeof(IdCollection_DebugView))]
    [System.Diagnostics.DebuggerDisplay("Count = {Count}")]
    public sealed partial class IdCollection : EngineObject, IList<Id>
    {
        /// <summary>
        /// Native list address, read by members only through the disposal-checked ListRep.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private IntPtr rep_;
        static IdCollection()
        {
            init_Class();
        }

        /// <summary>
        /// One-time registration of create with Factory, using the value from Module1.kov().
        /// </summary>
        unsafe private static void init_Class()
        {
            IntPtr ptr = new IntPtr(Module1.kov());

            Factory.RegisterCreateInstanceCallback(ptr, create);
        }

        /// <summary>
        /// Null for a zero pointer; otherwise a wrapper built with the Init tag and bound through
        /// init, after which rep_ receives the same address again.
        /// </summary>
        unsafe internal static EngineObject create(IntPtr ptr)
        {
            if(ptr == IntPtr.Zero) 
            {
                return null;
            }

            IdCollection obj;
            unsafe
            {
                
                obj = new IdCollection(EngineObject.EngineObjectConstructor.Init);
                IntPtr tmpRep = new IntPtr(ptr.ToPointer());
                IntPtr rep = new IntPtr(tmpRep.ToPointer());
                
                obj.init(rep);
                obj.rep_ = tmpRep;
            }
            return obj;
        }

        unsafe protected void init(IntPtr rep)
        {
            IntPtr tmpRep = new IntPtr(rep.ToPointer());
            base.init(tmpRep);
            rep_ = rep;
        }

        private IdCollection(EngineObjectConstructor tag)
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
                return NativeEngine.ListCount(ListRep);
            }
        }

        /// <summary>
        /// The element at index; an index outside 0..Count-1 throws ArgumentOutOfRangeException.
        /// </summary>
        public Id this[int index]
        {
            get
            {
                // The native value is cast straight to Id, with no Factory step, because Id is a
                // value type.
                return (Id)NativeEngine.ListGet(ListRep, index);
            }
            set
            {
                NativeEngine.ListSet(ListRep, index, value);
            }
        }

        /// <summary>
        /// Appends by inserting at the current Count.
        /// </summary>
        public void Add(Id item)
        {
            Insert(Count, item);
        }

        public void Insert(int index, Id item)
        {
            NativeEngine.ListInsert(ListRep, index, item);
        }

        /// <summary>
        /// Ids are compared by value in the native list. -1 means no match, which Contains and
        /// Remove depend on.
        /// </summary>
        public int IndexOf(Id item)
        {
            return NativeEngine.ListIndexOf(ListRep, item);
        }

        public bool Contains(Id item)
        {
            return IndexOf(item) != -1;
        }

        /// <summary>
        /// Removes at the index IndexOf reports, or returns false with no change when the Id is
        /// absent.
        /// </summary>
        public bool Remove(Id item)
        {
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
                if (IsDisposed)
                {
                    throw new ObjectDisposedException("Cannot access disposed IdCollection.");
                }
                return rep_;
            }
        }

        /// <summary>
        /// Same validation order as the other list wrappers: disposal, null, negative start, rank,
        /// then space. A 4-element array at arrayIndex 1 fits at most 3 Ids. Each element is read
        /// through the indexer, and an empty list copies nothing.
        /// </summary>
        public void CopyTo(Id[] array, Int32 arrayIndex)
        {
            if(this.IsDisposed)
            {
                throw new ObjectDisposedException("Cannot access disposed IdCollection.");
            }
            if(array == null) 
            {
                throw new ArgumentNullException("array");
            }
            if(arrayIndex < 0) 
            {
                throw new ArgumentOutOfRangeException("arrayIndex");
            }
            if(array.Rank != 1) 
            {
                throw new ArgumentException("The array is not one-dimensional.", "array");
            }
            if((array.Length - arrayIndex) < this.Count) 
            {
                throw new ArgumentException("The array is not large enough.", "array");
            }
            Int32 collection_size = this.Count;

            Int32 i = 0;
            if (i != collection_size) 
            {
                do
                {
                    array[i + arrayIndex] = this[i];
                    i += 1;
                } while (i != collection_size);
            }
        }
        /// <summary>
        /// Throws at creation time if disposed.
        /// </summary>
        public IEnumerator<Id> GetEnumerator()
        {
            if(this.IsDisposed)
            {
                throw new ObjectDisposedException("Cannot access disposed IdCollection.");
            }
            return new ListEnumerator<Id>(this);
        }
        /// <summary>
        /// Target of the explicit non-generic IEnumerable.GetEnumerator below.
        /// </summary>
        public System.Collections.IEnumerator GetEnumeratorNonGeneric()
        {
            return this.GetEnumerator();
        }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumeratorNonGeneric();
        }

        /// <summary>
        /// Debugger proxy that snapshots all Ids into a new array through CopyTo each time Items is
        /// read.
        /// </summary>
        internal sealed class IdCollection_DebugView
        {
            IdCollection coll_;
            public IdCollection_DebugView(IdCollection coll)
            {
                coll_ = coll;
            }
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
            public Id[] Items
            {
                get
                {
                    var items = new Id[coll_.Count];
                    coll_.CopyTo(items, 0);
                    return items;
                }
            }
        }
    }
}
