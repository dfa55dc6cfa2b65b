/*
 * Presents a native list of Triangle values as a .NET IList<Triangle>. The static constructor
 * registers create with Factory under the native class pointer, and create wraps the list pointer
 * and stores it in rep_. Elements go to NativeEngine as they are and come back through a cast to
 * Triangle, with no Factory step. Each native call goes through ListRep, which throws once the
 * collection is disposed. Add, Contains and Remove are composed from Insert, IndexOf and RemoveAt,
 * and the debugger view uses CopyTo.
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
    [DebuggerTypeProxy(typeof(TriangleCollection.TriangleCollection_DebugView))]
    public sealed partial class TriangleCollection : global::Daldatec.Engine.EngineObject, IList<global::Daldatec.Engine.Triangle>
    {
        /// <summary>
        /// Native list pointer for ListRep; zero until create or init sets it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IntPtr rep_;

        /// <summary>
        /// Runs once per type, on first use, doing the Factory registration through init_Class.
        /// </summary>
        static TriangleCollection()
        {
            init_Class();
        }

        private static unsafe void init_Class()
        {
            // The native class pointer is the Factory key for create.
            System.IntPtr eClassRep = new System.IntPtr((void*)camTriangleCollection_Import.camTriangleCollection_class());
            Factory.RegisterCreateInstanceCallback(eClassRep, create);
        }

        /// <summary>
        /// Factory callback wrapping a native list pointer; IntPtr.Zero yields null.
        /// </summary>
        internal static unsafe EngineObject create(IntPtr ptr)
        {
            if (ptr == System.IntPtr.Zero)
            {
                return null;
            }
            
            TriangleCollection result;
            System.IntPtr repCpp;
            System.IntPtr rep_;
            // repCpp and the local rep_ carry the same address; the local shadows the field.
            repCpp = new System.IntPtr((void*)ptr);
            rep_ = new System.IntPtr((void*)repCpp);
            // The cast on the following call reaches EngineObject.init, which leaves this class's
            // field rep_ unset; the assignment after it supplies the pointer ListRep returns.
            result = new TriangleCollection(global::Daldatec.Engine.EngineObject.EngineObjectConstructor.Init);
            ((EngineObject)result).init(rep_);
            result.rep_ = repCpp;
            return result;
        }

        /// <summary>
        /// Base setup first, then rep_ holds the pointer.
        /// </summary>
        protected unsafe void init(IntPtr rep)
        {
            System.IntPtr mappedIntPtr_0 = new System.IntPtr((void*)rep);
            base.init(mappedIntPtr_0);
            this.rep_ = rep;
        }

        /// <summary>
        /// Private; create builds instances with the Init tag.
        /// </summary>
        private TriangleCollection(EngineObjectConstructor tag)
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
                // Asked of the native list on every read, after the disposal check in ListRep.
                return NativeEngine.ListCount(ListRep);
            }
        }

        /// <summary>
        /// The element at index; an index outside 0..Count-1 throws ArgumentOutOfRangeException.
        /// </summary>
        public global::Daldatec.Engine.Triangle this[int index]
        {
            get
            {
                // The value from the native list is cast to Triangle on return.
                return (global::Daldatec.Engine.Triangle)NativeEngine.ListGet(ListRep, index);
            }
            set
            {
                // The value goes to the native slot at index without conversion.
                NativeEngine.ListSet(ListRep, index, value);
            }
        }

        public void Add(global::Daldatec.Engine.Triangle item)
        {
            // Inserting at Count appends, e.g. index 7 for seven elements.
            Insert(Count, item);
        }

        public void Insert(int index, global::Daldatec.Engine.Triangle item)
        {
            NativeEngine.ListInsert(ListRep, index, item);
        }

        public int IndexOf(global::Daldatec.Engine.Triangle item)
        {
            // Matching is done by the native list on the value passed in.
            return NativeEngine.ListIndexOf(ListRep, item);
        }

        public bool Contains(global::Daldatec.Engine.Triangle item)
        {
            // -1 is the not-found result; index 0 still counts as present.
            return IndexOf(item) != -1;
        }

        public bool Remove(global::Daldatec.Engine.Triangle item)
        {
            // Removes one element, the one at the reported index.
            int index = IndexOf(item);
            if (index == -1)
            {
                // Nothing changes when the item is absent.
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
                // Always false; writes go to the native list.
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
                    throw new ObjectDisposedException("Cannot access disposed TriangleCollection.");
                }
                return rep_;
            }
        }

        public void CopyTo(global::Daldatec.Engine.Triangle[] array, int arrayIndex)
        {
            // Disposal is checked before the arguments, so ObjectDisposedException comes first.
            if (IsDisposed)
            {
                throw new ObjectDisposedException("Cannot access disposed TriangleCollection.");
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
            // E.g. length 4 with arrayIndex 1 leaves 3 slots, so Count 3 fits and Count 4 throws.
            if ((array.Length - arrayIndex) < Count)
            {
                throw new ArgumentException("The array is not large enough.", "array");
            }
            // Count is re-read, then each element costs one indexer call.
            int count = Count;
            for (int i = 0; i < count; i++)
            {
                array[i + arrayIndex] = this[i];
            }
        }

        public IEnumerator<global::Daldatec.Engine.Triangle> GetEnumerator()
        {
            // Disposal is checked as the enumerator is requested.
            if (IsDisposed)
            {
                throw new ObjectDisposedException("Cannot access disposed TriangleCollection.");
            }
            return new ListEnumerator<global::Daldatec.Engine.Triangle>(this);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            // Forwards to the generic GetEnumerator through GetEnumeratorNonGeneric, keeping the
            // disposal check.
            return GetEnumeratorNonGeneric();
        }

        public IEnumerator GetEnumeratorNonGeneric()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// Debugger proxy named by DebuggerTypeProxy; it shows a snapshot of elements.
        /// </summary>
        internal sealed class TriangleCollection_DebugView
        {
            private TriangleCollection coll_;

            public TriangleCollection_DebugView(TriangleCollection coll)
            {
                coll_ = coll;
            }

            /// <summary>
            /// RootHidden shows the elements directly under the collection.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
            public global::Daldatec.Engine.Triangle[] Items
            {
                get
                {
                    // New array per view, sized from Count and filled by CopyTo.
                    global::Daldatec.Engine.Triangle[] result = new global::Daldatec.Engine.Triangle[coll_.Count];
                    coll_.CopyTo(result, 0);
                    return result;
                }
            }
        }
    }
    
}
