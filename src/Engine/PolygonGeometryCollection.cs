/*
 * Presents a native list of PolygonGeometry elements as a .NET IList<PolygonGeometry>, with the
 * native side holding pointers. The static constructor registers create with Factory under the
 * native class pointer, and create wraps the list pointer and stores it in rep_. Going in, ToItem
 * reduces each element to its NativePointer, or IntPtr.Zero for null, for writes and lookups.
 * Coming out, the indexer rebuilds a PolygonGeometry from the stored pointer through
 * Factory.CreateInstance. ListRep guards every native call with a disposal check, and Add,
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
    [DebuggerTypeProxy(typeof(PolygonGeometryCollection.PolygonGeometryCollection_DebugView))]
    public sealed partial class PolygonGeometryCollection : global::Daldatec.Engine.EngineObject, IList<global::Daldatec.Engine.PolygonGeometry>
    {
        /// <summary>
        /// Native list pointer returned by ListRep; zero until create or init assigns it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IntPtr rep_;

        /// <summary>
        /// Runs once per type, on first use, performing the Factory registration through
        /// init_Class.
        /// </summary>
        static PolygonGeometryCollection()
        {
            init_Class();
        }

        private static unsafe void init_Class()
        {
            // The native class pointer is the key Factory uses to find create.
            System.IntPtr eClassRep = new System.IntPtr((void*)camPolygonGeometryCollection_Import.camPolygonGeometryCollection_class());
            Factory.RegisterCreateInstanceCallback(eClassRep, create);
        }

        /// <summary>
        /// Factory callback for list pointers of this class; IntPtr.Zero returns null and builds
        /// nothing.
        /// </summary>
        internal static unsafe EngineObject create(IntPtr ptr)
        {
            if (ptr == System.IntPtr.Zero)
            {
                return null;
            }
            
            PolygonGeometryCollection result;
            System.IntPtr repCpp;
            System.IntPtr rep_;
            // repCpp and the local rep_ are the same address; the local shadows the field of that
            // name.
            repCpp = new System.IntPtr((void*)ptr);
            rep_ = new System.IntPtr((void*)repCpp);
            // The cast on the next call binds it to EngineObject.init, which does not touch this
            // class's field rep_; without the assignment after it, ListRep would hand IntPtr.Zero
            // to the native calls.
            result = new PolygonGeometryCollection(global::Daldatec.Engine.EngineObject.EngineObjectConstructor.Init);
            ((EngineObject)result).init(rep_);
            result.rep_ = repCpp;
            return result;
        }

        /// <summary>
        /// Sets up the base object before keeping the pointer in rep_.
        /// </summary>
        protected unsafe void init(IntPtr rep)
        {
            System.IntPtr mappedIntPtr_0 = new System.IntPtr((void*)rep);
            base.init(mappedIntPtr_0);
            this.rep_ = rep;
        }

        /// <summary>
        /// Private; wrappers are made by create with the Init tag.
        /// </summary>
        private PolygonGeometryCollection(EngineObjectConstructor tag)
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
                // Read anew on each call after the disposal check in ListRep.
                return NativeEngine.ListCount(ListRep);
            }
        }

        /// <summary>
        /// The element at index; an index outside 0..Count-1 throws ArgumentOutOfRangeException.
        /// </summary>
        public global::Daldatec.Engine.PolygonGeometry this[int index]
        {
            get
            {
                // Every read re-wraps the stored pointer through Factory.CreateInstance; a null
                // result stays null through the cast, and a non-PolygonGeometry wrapper throws
                // InvalidCastException.
                return (global::Daldatec.Engine.PolygonGeometry)Factory.CreateInstance((IntPtr)NativeEngine.ListGet(ListRep, index));
            }
            set
            {
                // Stores the NativePointer of value, with null stored as IntPtr.Zero.
                NativeEngine.ListSet(ListRep, index, ToItem(value));
            }
        }

        public void Add(global::Daldatec.Engine.PolygonGeometry item)
        {
            // Inserting at Count appends, e.g. index 0 for an empty list.
            Insert(Count, item);
        }

        public void Insert(int index, global::Daldatec.Engine.PolygonGeometry item)
        {
            NativeEngine.ListInsert(ListRep, index, ToItem(item));
        }

        public int IndexOf(global::Daldatec.Engine.PolygonGeometry item)
        {
            // Lookup by native pointer, so any wrapper over the same native polygon finds it, and
            // null looks for IntPtr.Zero.
            return NativeEngine.ListIndexOf(ListRep, ToItem(item));
        }

        public bool Contains(global::Daldatec.Engine.PolygonGeometry item)
        {
            // Present means IndexOf gave anything but -1.
            return IndexOf(item) != -1;
        }

        public bool Remove(global::Daldatec.Engine.PolygonGeometry item)
        {
            // Removes one element, the one at the index found.
            int index = IndexOf(item);
            if (index == -1)
            {
                // A missing item leaves the list unchanged.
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
                // Always false; writes pass straight to the native list.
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
                    throw new ObjectDisposedException("Cannot access disposed PolygonGeometryCollection.");
                }
                return rep_;
            }
        }

        /// <summary>
        /// An element as the native list holds it: its native pointer, zero for null.
        /// </summary>
        private static IntPtr ToItem(global::Daldatec.Engine.PolygonGeometry item)
        {
            return item == null ? IntPtr.Zero : item.NativePointer;
        }

        public void CopyTo(global::Daldatec.Engine.PolygonGeometry[] array, int arrayIndex)
        {
            // Disposal is reported before any argument problem, even for a null array.
            if (IsDisposed)
            {
                throw new ObjectDisposedException("Cannot access disposed PolygonGeometryCollection.");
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
            // The slots from arrayIndex on must fit Count, e.g. length 8 and arrayIndex 5 give 3
            // slots, so Count 3 fits and Count 4 throws.
            if ((array.Length - arrayIndex) < Count)
            {
                throw new ArgumentException("The array is not large enough.", "array");
            }
            // Copying goes through the indexer, so every element is wrapped by Factory on the way
            // out.
            int count = Count;
            for (int i = 0; i < count; i++)
            {
                array[i + arrayIndex] = this[i];
            }
        }

        public IEnumerator<global::Daldatec.Engine.PolygonGeometry> GetEnumerator()
        {
            // Disposal is checked when the enumerator is requested.
            if (IsDisposed)
            {
                throw new ObjectDisposedException("Cannot access disposed PolygonGeometryCollection.");
            }
            return new ListEnumerator<global::Daldatec.Engine.PolygonGeometry>(this);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            // The non-generic path reaches the generic GetEnumerator, sharing its disposal check.
            return GetEnumeratorNonGeneric();
        }

        public IEnumerator GetEnumeratorNonGeneric()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// Debugger proxy named by DebuggerTypeProxy; it shows the elements instead of wrapper
        /// fields.
        /// </summary>
        internal sealed class PolygonGeometryCollection_DebugView
        {
            private PolygonGeometryCollection coll_;

            public PolygonGeometryCollection_DebugView(PolygonGeometryCollection coll)
            {
                coll_ = coll;
            }

            /// <summary>
            /// RootHidden shows the array's elements directly under the collection node.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
            public global::Daldatec.Engine.PolygonGeometry[] Items
            {
                get
                {
                    // A fresh snapshot each time, sized from Count and filled by CopyTo.
                    global::Daldatec.Engine.PolygonGeometry[] result = new global::Daldatec.Engine.PolygonGeometry[coll_.Count];
                    coll_.CopyTo(result, 0);
                    return result;
                }
            }
        }
    }
    
}
