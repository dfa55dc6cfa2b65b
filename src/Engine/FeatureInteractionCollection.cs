/*
 * Wraps a native engine list of FeatureInteraction elements behind IList. Every member first
 * obtains the native list through ListRep, which throws ObjectDisposedException once the object is
 * disposed, and then calls the matching NativeEngine list function. Elements go in as native
 * pointers via ToItem, with null mapped to zero, and come out through Factory.CreateInstance with
 * a cast to FeatureInteraction. Creation flows from the Factory callback registered in the static
 * constructor into create and then init, which stores the pointer in EngineObject and in rep_.
 */
using System;
using Daldatec.Internal.Engine;
using System.Collections.Generic;

namespace Daldatec.Engine
{
    [Daldatec.Internal.Engine.Engine]
    [System.Diagnostics.DebuggerTypeProxy(typeof(FeatureInteractionCollection_DebugView))]
    [System.Diagnostics.DebuggerDisplay("Count = {Count}")]
    public sealed partial class FeatureInteractionCollection : EngineObject, IList<FeatureInteraction>
    {
        /// <summary>
        /// Holds the native list address. Members reach it only via ListRep, so no list call runs
        /// after disposal.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private IntPtr rep_;
        static FeatureInteractionCollection()
        {
            init_Class();
        }

        /// <summary>
        /// Called once from the static constructor; it registers create with Factory against the
        /// value returned by Module1.kuc().
        /// </summary>
        unsafe private static void init_Class()
        {
            IntPtr ptr = new IntPtr(Module1.kuc());

            Factory.RegisterCreateInstanceCallback(ptr, create);
        }

        /// <summary>
        /// A zero pointer produces null. A non-zero one gets a wrapper created with the Init tag,
        /// bound by init; rep_ is then assigned the same address once more.
        /// </summary>
        unsafe internal static EngineObject create(IntPtr ptr)
        {
            if(ptr == IntPtr.Zero) 
            {
                return null;
            }

            FeatureInteractionCollection obj;
            unsafe
            {
                
                obj = new FeatureInteractionCollection(EngineObject.EngineObjectConstructor.Init);
                IntPtr tmpRep = new IntPtr(ptr.ToPointer());
                IntPtr rep = new IntPtr(tmpRep.ToPointer());
                
                obj.init(rep);
                obj.rep_ = tmpRep;
            }
            return obj;
        }

        /// <summary>
        /// Passes the pointer to EngineObject's init before storing it in rep_, leaving both with
        /// one address.
        /// </summary>
        unsafe protected void init(IntPtr rep)
        {
            IntPtr tmpRep = new IntPtr(rep.ToPointer());
            base.init(tmpRep);
            rep_ = rep;
        }

        private FeatureInteractionCollection(EngineObjectConstructor tag)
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
        public FeatureInteraction this[int index]
        {
            get
            {
                // Factory.CreateInstance builds the managed object for the native element pointer,
                // and the cast requires it to be a FeatureInteraction.
                return (FeatureInteraction)Factory.CreateInstance((IntPtr)NativeEngine.ListGet(ListRep, index));
            }
            set
            {
                NativeEngine.ListSet(ListRep, index, ToItem(value));
            }
        }

        /// <summary>
        /// Inserting at Count appends the item after the last element.
        /// </summary>
        public void Add(FeatureInteraction item)
        {
            Insert(Count, item);
        }

        public void Insert(int index, FeatureInteraction item)
        {
            NativeEngine.ListInsert(ListRep, index, ToItem(item));
        }

        /// <summary>
        /// ToItem maps null to a zero pointer, so null can be searched for. -1 signals absence to
        /// Contains and Remove.
        /// </summary>
        public int IndexOf(FeatureInteraction item)
        {
            return NativeEngine.ListIndexOf(ListRep, ToItem(item));
        }

        public bool Contains(FeatureInteraction item)
        {
            return IndexOf(item) != -1;
        }

        /// <summary>
        /// Returns false without touching the list when IndexOf finds nothing; otherwise it removes
        /// at the found index.
        /// </summary>
        public bool Remove(FeatureInteraction item)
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
                    throw new ObjectDisposedException("Cannot access disposed FeatureInteractionCollection.");
                }
                return rep_;
            }
        }

        /// <summary>
        /// An element as the native list holds it: its native pointer, zero for null.
        /// </summary>
        private static IntPtr ToItem(FeatureInteraction item)
        {
            return item == null ? IntPtr.Zero : item.NativePointer;
        }

        /// <summary>
        /// Rejects a disposed collection, a null array, a negative start, a multidimensional array
        /// and too little space, in that order. With a 6-element array and arrayIndex 4, only 2
        /// slots remain, so 3 interactions throw ArgumentException. The copy reads each element
        /// through the indexer and does nothing when Count is 0.
        /// </summary>
        public void CopyTo(FeatureInteraction[] array, Int32 arrayIndex)
        {
            if(this.IsDisposed)
            {
                throw new ObjectDisposedException("Cannot access disposed FeatureInteractionCollection.");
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
        /// Disposal is tested at the moment the enumerator is requested.
        /// </summary>
        public IEnumerator<FeatureInteraction> GetEnumerator()
        {
            if(this.IsDisposed)
            {
                throw new ObjectDisposedException("Cannot access disposed FeatureInteractionCollection.");
            }
            return new ListEnumerator<FeatureInteraction>(this);
        }
        /// <summary>
        /// The explicit IEnumerable.GetEnumerator below forwards here, and this forwards to the
        /// generic version.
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
        /// Debugger proxy. Items re-copies the whole list through CopyTo on each access and throws
        /// once the collection is disposed.
        /// </summary>
        internal sealed class FeatureInteractionCollection_DebugView
        {
            FeatureInteractionCollection coll_;
            public FeatureInteractionCollection_DebugView(FeatureInteractionCollection coll)
            {
                coll_ = coll;
            }
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
            public FeatureInteraction[] Items
            {
                get
                {
                    var items = new FeatureInteraction[coll_.Count];
                    coll_.CopyTo(items, 0);
                    return items;
                }
            }
        }
    }
}
