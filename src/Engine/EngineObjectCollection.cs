/*
 * Exposes a list held by the native engine as an IList of EngineObject wrappers. Each member
 * reaches the native list through ListRep, which rejects use after disposal, and then calls a
 * NativeEngine list function. Elements cross the boundary as native pointers: ToItem converts them
 * on the way in, and Factory.CreateInstance on the way out. The static constructor registers
 * create with Factory; create then runs init, which hands the pointer to EngineObject and keeps it
 * in rep_. A debugger proxy shows the elements as an array copied through CopyTo.
 */
using System;
using Daldatec.Internal.Engine;
using System.Collections.Generic;

namespace Daldatec.Engine
{
    [Daldatec.Internal.Engine.Engine]
    [System.Diagnostics.DebuggerTypeProxy(typeof(EngineObjectCollection_DebugView))]
    [System.Diagnostics.DebuggerDisplay("Count = {Count}")]
    public sealed partial class EngineObjectCollection : EngineObject, IList<EngineObject>
    {
        /// <summary>
        /// Native list pointer. It is set during create and read by members only through ListRep,
        /// so every access passes the disposal check.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private IntPtr rep_;
        static EngineObjectCollection()
        {
            init_Class();
        }

        /// <summary>
        /// Pairs create with the value from Module1.kev() in Factory's callback registration. It
        /// runs once, from the static constructor.
        /// </summary>
        unsafe private static void init_Class()
        {
            IntPtr ptr = new IntPtr(Module1.kev());

            Factory.RegisterCreateInstanceCallback(ptr, create);
        }

        /// <summary>
        /// A zero pointer yields null instead of a wrapper. Otherwise the object is built with the
        /// Init tag, which is passed to the EngineObject constructor, and then bound to ptr through
        /// init. The following assignment to rep_ stores the same address that init already stored.
        /// </summary>
        unsafe internal static EngineObject create(IntPtr ptr)
        {
            if(ptr == IntPtr.Zero) 
            {
                return null;
            }

            EngineObjectCollection obj;
            unsafe
            {
                
                obj = new EngineObjectCollection(EngineObject.EngineObjectConstructor.Init);
                IntPtr tmpRep = new IntPtr(ptr.ToPointer());
                IntPtr rep = new IntPtr(tmpRep.ToPointer());
                
                obj.init(rep);
                obj.rep_ = tmpRep;
            }
            return obj;
        }

        /// <summary>
        /// The base class receives the pointer first, then rep_ is set, so both hold the same
        /// address.
        /// </summary>
        unsafe protected void init(IntPtr rep)
        {
            IntPtr tmpRep = new IntPtr(rep.ToPointer());
            base.init(tmpRep);
            rep_ = rep;
        }

        private EngineObjectCollection(EngineObjectConstructor tag)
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
        public EngineObject this[int index]
        {
            get
            {
                return (EngineObject)Factory.CreateInstance((IntPtr)NativeEngine.ListGet(ListRep, index));
            }
            set
            {
                NativeEngine.ListSet(ListRep, index, ToItem(value));
            }
        }

        /// <summary>
        /// Appending is insertion at the current Count, so the disposal check runs twice: once in
        /// Count and once in Insert.
        /// </summary>
        public void Add(EngineObject item)
        {
            Insert(Count, item);
        }

        public void Insert(int index, EngineObject item)
        {
            NativeEngine.ListInsert(ListRep, index, ToItem(item));
        }

        /// <summary>
        /// ToItem turns null into a zero pointer, so looking up null searches the native list for a
        /// zero entry. A result of -1 means no match, which Contains and Remove rely on.
        /// </summary>
        public int IndexOf(EngineObject item)
        {
            return NativeEngine.ListIndexOf(ListRep, ToItem(item));
        }

        public bool Contains(EngineObject item)
        {
            return IndexOf(item) != -1;
        }

        /// <summary>
        /// Removes the element at the index IndexOf reports and returns true. When IndexOf gives
        /// -1, it returns false and leaves the list unchanged.
        /// </summary>
        public bool Remove(EngineObject item)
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
                    throw new ObjectDisposedException("Cannot access disposed EngineObjectCollection.");
                }
                return rep_;
            }
        }

        /// <summary>
        /// An element as the native list holds it: its native pointer, zero for null.
        /// </summary>
        private static IntPtr ToItem(EngineObject item)
        {
            return item == null ? IntPtr.Zero : item.NativePointer;
        }

        /// <summary>
        /// Checks run in order: disposal, null array, negative start, rank, then room. For example,
        /// a 10-element array with arrayIndex 7 has 3 free slots, so a collection of 4 throws.
        /// Count is read again after the checks, and each element is fetched through the indexer;
        /// the guarded do-while copies nothing when Count is 0.
        /// </summary>
        public void CopyTo(EngineObject[] array, Int32 arrayIndex)
        {
            if(this.IsDisposed)
            {
                throw new ObjectDisposedException("Cannot access disposed EngineObjectCollection.");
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
        /// Disposal is checked once here, when the enumerator is created.
        /// </summary>
        public IEnumerator<EngineObject> GetEnumerator()
        {
            if(this.IsDisposed)
            {
                throw new ObjectDisposedException("Cannot access disposed EngineObjectCollection.");
            }
            return new ListEnumerator<EngineObject>(this);
        }
        /// <summary>
        /// The explicit non-generic IEnumerable implementation below routes through this method to
        /// the generic enumerator.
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
        /// Debugger proxy. Items builds a new array through CopyTo on every read, so once the
        /// collection is disposed it throws the same ObjectDisposedException.
        /// </summary>
        internal sealed class EngineObjectCollection_DebugView
        {
            EngineObjectCollection coll_;
            public EngineObjectCollection_DebugView(EngineObjectCollection coll)
            {
                coll_ = coll;
            }
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
            public EngineObject[] Items
            {
                get
                {
                    var items = new EngineObject[coll_.Count];
                    coll_.CopyTo(items, 0);
                    return items;
                }
            }
        }
    }
}
