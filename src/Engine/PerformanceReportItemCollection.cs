/*
 * Presents a native list of performance report items as an IList<PerformanceReportItem>. Every
 * member forwards to a NativeEngine list call on the pointer read through ListRep, which throws
 * ObjectDisposedException once the wrapper is disposed. Elements cross the boundary as native
 * pointers: ToItem turns a wrapper into its NativePointer going in, and Factory.CreateInstance
 * builds a wrapper from the returned pointer coming out. Add, Contains and Remove are built from
 * Insert, IndexOf and RemoveAt.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;

using Daldatec.Internal.Engine;

namespace Daldatec.Engine
{
    [Engine]
    [DebuggerTypeProxy(typeof(PerformanceReportItemCollection.PerformanceReportItemCollection_DebugView))]
    [DebuggerDisplay("Count = {Count}")]
    public sealed partial class PerformanceReportItemCollection : EngineObject, IList<PerformanceReportItem>
    {
        /// <summary>
        /// Debugger proxy named by the DebuggerTypeProxy attribute; it shows the elements as a flat
        /// array instead of the wrapper's fields.
        /// </summary>
        internal sealed class PerformanceReportItemCollection_DebugView
        {
            private PerformanceReportItemCollection coll_;

            public PerformanceReportItemCollection_DebugView(PerformanceReportItemCollection coll)
            {
                coll_ = coll;
            }

            [DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
            public PerformanceReportItem[] Items
            {
                get
                {
                    // Sizes the array from Count and fills it through CopyTo, so a disposed
                    // collection throws here too.
                    PerformanceReportItem[] items = new PerformanceReportItem[coll_.Count];
                    coll_.CopyTo(items, 0);
                    return items;
                }
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IntPtr rep_;

        static PerformanceReportItemCollection() 
        {
            init_Class();
        }

        private unsafe static void init_Class()
        {
            // Registers create under the key from Module1.kto, so Factory can build this wrapper
            // when it receives a native list pointer of that kind.
            IntPtr key = new IntPtr(Module1.kto());
            Factory.RegisterCreateInstanceCallback(key, create);
        }

        internal static unsafe EngineObject create(IntPtr ptr)
        {
            if (ptr == IntPtr.Zero)
            {
                // A zero pointer returns null instead of a collection.
                return null;
            }

            PerformanceReportItemCollection instance = new PerformanceReportItemCollection(EngineObjectConstructor.Init);
            IntPtr rep = new IntPtr(ptr.ToPointer());
            IntPtr basePtr = new IntPtr(rep.ToPointer());
            instance.init(basePtr);
            instance.rep_ = rep;
            return instance;
        }

        protected unsafe void init(IntPtr rep)
        {
            IntPtr basePtr = new IntPtr(rep.ToPointer());
            base.init(basePtr);
            rep_ = rep;
        }

        private PerformanceReportItemCollection(EngineObjectConstructor tag)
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
                // Goes through ListRep, so reading Count after disposal throws
                // ObjectDisposedException.
                return NativeEngine.ListCount(ListRep);
            }
        }

        /// <summary>
        /// The element at index; an index outside 0..Count-1 throws ArgumentOutOfRangeException.
        /// </summary>
        public PerformanceReportItem this[int index]
        {
            get
            {
                // Each read asks Factory to build a wrapper from the native element pointer. If
                // that pointer is zero, the cast result is null.
                return (PerformanceReportItem)Factory.CreateInstance((IntPtr)NativeEngine.ListGet(ListRep, index));
            }
            set
            {
                // A null value is stored as a zero pointer through ToItem.
                NativeEngine.ListSet(ListRep, index, ToItem(value));
            }
        }

        public void Add(PerformanceReportItem item)
        {
            // Appends by inserting at the current end, e.g. with Count 3 the item goes in at index
            // 3.
            Insert(Count, item);
        }

        public void Insert(int index, PerformanceReportItem item)
        {
            NativeEngine.ListInsert(ListRep, index, ToItem(item));
        }

        public int IndexOf(PerformanceReportItem item)
        {
            // The match is on the native pointer, not on the managed wrapper. Contains and Remove
            // read -1 as "not found".
            return NativeEngine.ListIndexOf(ListRep, ToItem(item));
        }

        public bool Contains(PerformanceReportItem item)
        {
            return IndexOf(item) != -1;
        }

        public bool Remove(PerformanceReportItem item)
        {
            // Uses two native calls: one to find the index and one to remove at that index. A
            // missing item returns false and changes nothing.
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
                // Always false, since every mutator forwards to the native list.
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
                // Guards every member that goes through ListRep.
                if (IsDisposed)
                {
                    throw new ObjectDisposedException("Cannot access disposed PerformanceReportItemCollection.");
                }
                return rep_;
            }
        }

        /// <summary>
        /// An element as the native list holds it: its native pointer, zero for null.
        /// </summary>
        private static IntPtr ToItem(PerformanceReportItem item)
        {
            return item == null ? IntPtr.Zero : item.NativePointer;
        }

        public void CopyTo(PerformanceReportItem[] array, int arrayIndex)
        {
            // The checks run in this order: disposal, null array, negative index, rank, then
            // space. Nothing is copied unless all of them pass.
            if (IsDisposed)
            {
                throw new ObjectDisposedException("Cannot access disposed PerformanceReportItemCollection.");
            }

            if (array == null)
            {
                throw new ArgumentNullException("array");
            }

            if (arrayIndex < 0)
            {
                throw new ArgumentOutOfRangeException("arrayIndex");
            }

            if (array.Rank != 1)
            {
                throw new ArgumentException("The array is not one-dimensional.", "array");
            }

            // Space check, e.g. array length 5, arrayIndex 2 and Count 4: 5 - 2 = 3 < 4, so it
            // throws.
            if ((array.Length - arrayIndex) < this.Count)
            {
                throw new ArgumentException("The array is not large enough.", "array");
            }

            // Count is read once, so the loop bound does not query the native list again on each
            // pass.
            int count = Count;
            for (int i = 0; i != count; ++i)
            {
                // Each element goes through the indexer, so each copied entry is a wrapper built
                // by Factory.
                array[i + arrayIndex] = this[i];
            }
        }

        public IEnumerator<PerformanceReportItem> GetEnumerator()
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException("Cannot access disposed PerformanceReportItemCollection.");
            }

            // Disposal is checked only here, when the enumerator is created.
            return new ListEnumerator<PerformanceReportItem>(this);
        }

        public System.Collections.IEnumerator GetEnumeratorNonGeneric()
        {
            // The non-generic path casts to the generic interface and reuses its enumerator.
            return ((IEnumerable<PerformanceReportItem>)this).GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumeratorNonGeneric();
        }
    }
}
