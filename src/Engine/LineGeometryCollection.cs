/*
 * Presents a native list of LineGeometry elements as a .NET IList<LineGeometry>, holding only
 * native pointers. The static constructor registers create with Factory under the native class
 * pointer, and create builds the wrapper and puts the list pointer in rep_. Writes and lookups
 * pass each element through ToItem, which yields its NativePointer or IntPtr.Zero for null. Reads
 * turn the stored pointer back into a LineGeometry through Factory.CreateInstance. All native
 * access runs through ListRep, which throws ObjectDisposedException after disposal, and Add,
 * Contains and Remove reuse Insert, IndexOf and RemoveAt.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Diagnostics;
using Daldatec.Internal.Engine;

namespace Daldatec.Engine
{
    [global::Daldatec.Internal.Engine.Engine]
    [DebuggerDisplay("Count = {Count}")]
    [DebuggerTypeProxy(typeof(LineGeometryCollection.LineGeometryCollection_DebugView))]
    public sealed partial class LineGeometryCollection : global::Daldatec.Engine.EngineObject, IList<global::Daldatec.Engine.LineGeometry>
    {
        /// <summary>
        /// Native list pointer used by ListRep; zero until create or init stores it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IntPtr rep_;

        /// <summary>
        /// Runs once per type, on first use, doing the Factory registration through init_Class.
        /// </summary>
        static LineGeometryCollection()
        {
            init_Class();
        }

        private static unsafe void init_Class()
        {
            // The native class pointer serves as the Factory key for create.
            System.IntPtr eClassRep = new System.IntPtr((void*)camLineGeometryCollection_Import.camLineGeometryCollection_class());
            Factory.RegisterCreateInstanceCallback(eClassRep, create);
        }

        /// <summary>
        /// Factory callback for native list pointers of this class; IntPtr.Zero returns null
        /// without building a wrapper.
        /// </summary>
        internal static unsafe EngineObject create(IntPtr ptr)
        {
            if (ptr == System.IntPtr.Zero)
            {
                return null;
            }
            
            LineGeometryCollection result;
            System.IntPtr repCpp;
            System.IntPtr rep_;
            // repCpp and the local rep_ are the same address; the local shadows the field.
            repCpp = new System.IntPtr((void*)ptr);
            rep_ = new System.IntPtr((void*)repCpp);
            // The cast on the next call reaches EngineObject.init, which leaves this class's field
            // rep_ alone; the assignment that follows is what sets it.
            result = new LineGeometryCollection(global::Daldatec.Engine.EngineObject.EngineObjectConstructor.Init);
            ((EngineObject)result).init(rep_);
            result.rep_ = repCpp;
            return result;
        }

        /// <summary>
        /// Base setup first, then the pointer is kept in rep_.
        /// </summary>
        protected unsafe void init(IntPtr rep)
        {
            System.IntPtr mappedIntPtr_0 = new System.IntPtr((void*)rep);
            base.init(mappedIntPtr_0);
            this.rep_ = rep;
        }

        /// <summary>
        /// Private; create is the way wrappers are made, passing the Init tag to EngineObject.
        /// </summary>
        private LineGeometryCollection(EngineObjectConstructor tag)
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
                // Not cached; every read queries the native list after the disposal check in
                // ListRep.
                return NativeEngine.ListCount(ListRep);
            }
        }

        /// <summary>
        /// The element at index; an index outside 0..Count-1 throws ArgumentOutOfRangeException.
        /// </summary>
        public global::Daldatec.Engine.LineGeometry this[int index]
        {
            get
            {
                // Every read re-wraps the stored pointer via Factory.CreateInstance; null passes
                // through the cast unchanged, while a wrapper that is not a LineGeometry throws
                // InvalidCastException.
                return (global::Daldatec.Engine.LineGeometry)Factory.CreateInstance((IntPtr)NativeEngine.ListGet(ListRep, index));
            }
            set
            {
                // Stores the NativePointer of value, or IntPtr.Zero for null.
                NativeEngine.ListSet(ListRep, index, ToItem(value));
            }
        }

        public void Add(global::Daldatec.Engine.LineGeometry item)
        {
            // Inserting at Count appends, e.g. index 4 for a list of four.
            Insert(Count, item);
        }

        public void Insert(int index, global::Daldatec.Engine.LineGeometry item)
        {
            NativeEngine.ListInsert(ListRep, index, ToItem(item));
        }

        public int IndexOf(global::Daldatec.Engine.LineGeometry item)
        {
            // Matching is by native pointer, not by wrapper identity, so separate wrappers over
            // one native object match the same element.
            return NativeEngine.ListIndexOf(ListRep, ToItem(item));
        }

        public bool Contains(global::Daldatec.Engine.LineGeometry item)
        {
            // Any index but -1 means the item is present.
            return IndexOf(item) != -1;
        }

        public bool Remove(global::Daldatec.Engine.LineGeometry item)
        {
            // Removes only the element at the index found, one element per call.
            int index = IndexOf(item);
            if (index == -1)
            {
                // Absent items leave the list as it was.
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
                // Always false; all changes go to the native list.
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
                    throw new ObjectDisposedException("Cannot access disposed LineGeometryCollection.");
                }
                return rep_;
            }
        }

        /// <summary>
        /// An element as the native list holds it: its native pointer, zero for null.
        /// </summary>
        private static IntPtr ToItem(global::Daldatec.Engine.LineGeometry item)
        {
            return item == null ? IntPtr.Zero : item.NativePointer;
        }

        public void CopyTo(global::Daldatec.Engine.LineGeometry[] array, int arrayIndex)
        {
            // Checked before the arguments, so disposal is reported even when array is null.
            if (IsDisposed)
            {
                throw new ObjectDisposedException("Cannot access disposed LineGeometryCollection.");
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
            // Slots after arrayIndex must hold Count elements, e.g. length 6 and arrayIndex 4 give
            // 2 slots, too few for Count 3.
            if ((array.Length - arrayIndex) < Count)
            {
                throw new ArgumentException("The array is not large enough.", "array");
            }
            // Copies through the indexer, so each element is wrapped by Factory on the way out.
            int count = Count;
            for (int i = 0; i < count; i++)
            {
                array[i + arrayIndex] = this[i];
            }
        }

        public IEnumerator<global::Daldatec.Engine.LineGeometry> GetEnumerator()
        {
            // Disposal is checked at the moment the enumerator is requested.
            if (IsDisposed)
            {
                throw new ObjectDisposedException("Cannot access disposed LineGeometryCollection.");
            }
            return new ListEnumerator<global::Daldatec.Engine.LineGeometry>(this);
        }

        /// <summary>
        /// Goes through GetEnumeratorNonGeneric to the generic GetEnumerator, sharing its disposal
        /// check.
        /// </summary>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumeratorNonGeneric();
        }

        public IEnumerator GetEnumeratorNonGeneric()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// Debugger proxy named on the class by DebuggerTypeProxy; it shows elements rather than
        /// wrapper fields.
        /// </summary>
        internal sealed class LineGeometryCollection_DebugView
        {
            private LineGeometryCollection coll_;

            public LineGeometryCollection_DebugView(LineGeometryCollection coll)
            {
                coll_ = coll;
            }

            /// <summary>
            /// RootHidden puts the array's elements directly under the collection node.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
            public global::Daldatec.Engine.LineGeometry[] Items
            {
                get
                {
                    // A new snapshot each time: sized from Count, filled by CopyTo.
                    global::Daldatec.Engine.LineGeometry[] result = new global::Daldatec.Engine.LineGeometry[coll_.Count];
                    coll_.CopyTo(result, 0);
                    return result;
                }
            }
        }
    }
    
}
