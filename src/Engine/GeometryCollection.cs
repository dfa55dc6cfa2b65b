/*
 * Presents a native list of Geometry elements as a .NET IList<Geometry>, with the elements held
 * natively as pointers. The static constructor registers create with Factory under the native
 * class pointer, and create builds the wrapper and stores the list pointer in rep_. Elements cross
 * the boundary both ways. ToItem turns a Geometry into its NativePointer, and null into
 * IntPtr.Zero, for writes and lookups. The indexer turns a stored pointer back into a wrapper
 * through Factory.CreateInstance. Every native call goes through ListRep, which throws once the
 * collection is disposed, and Add, Contains and Remove are composed from Insert, IndexOf and
 * RemoveAt.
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
    [DebuggerTypeProxy(typeof(GeometryCollection.GeometryCollection_DebugView))]
    public sealed partial class GeometryCollection : global::Daldatec.Engine.EngineObject, IList<global::Daldatec.Engine.Geometry>
    {
        /// <summary>
        /// Native list pointer read by ListRep; IntPtr.Zero until create or init assigns it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IntPtr rep_;

        /// <summary>
        /// Runs once per type, on first use, and does the Factory registration through init_Class.
        /// </summary>
        static GeometryCollection()
        {
            init_Class();
        }

        private static unsafe void init_Class()
        {
            // The class pointer from the native side keys the create callback in Factory.
            System.IntPtr eClassRep = new System.IntPtr((void*)camGeometryCollection_Import.camGeometryCollection_class());
            Factory.RegisterCreateInstanceCallback(eClassRep, create);
        }

        /// <summary>
        /// Factory callback wrapping a native list pointer; IntPtr.Zero gives null with no wrapper
        /// built.
        /// </summary>
        internal static unsafe EngineObject create(IntPtr ptr)
        {
            if (ptr == System.IntPtr.Zero)
            {
                return null;
            }
            
            GeometryCollection result;
            System.IntPtr repCpp;
            System.IntPtr rep_;
            // Both locals carry the same address; the local rep_ shadows the field of that name.
            repCpp = new System.IntPtr((void*)ptr);
            rep_ = new System.IntPtr((void*)repCpp);
            // The cast on the following call reaches EngineObject.init, not this class's init, so
            // the field rep_ is set only by the explicit assignment after it.
            result = new GeometryCollection(global::Daldatec.Engine.EngineObject.EngineObjectConstructor.Init);
            ((EngineObject)result).init(rep_);
            result.rep_ = repCpp;
            return result;
        }

        /// <summary>
        /// Base setup comes first, then rep_ takes the same pointer.
        /// </summary>
        protected unsafe void init(IntPtr rep)
        {
            System.IntPtr mappedIntPtr_0 = new System.IntPtr((void*)rep);
            base.init(mappedIntPtr_0);
            this.rep_ = rep;
        }

        /// <summary>
        /// Private constructor; instances come from create with the Init tag.
        /// </summary>
        private GeometryCollection(EngineObjectConstructor tag)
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
                // Read fresh from the native list on every call, after the disposal check in
                // ListRep.
                return NativeEngine.ListCount(ListRep);
            }
        }

        /// <summary>
        /// The element at index; an index outside 0..Count-1 throws ArgumentOutOfRangeException.
        /// </summary>
        public global::Daldatec.Engine.Geometry this[int index]
        {
            get
            {
                // Each read wraps the stored pointer again through Factory.CreateInstance and
                // casts it; a null result stays null through the cast, and a wrapper of another
                // type throws InvalidCastException.
                return (global::Daldatec.Engine.Geometry)Factory.CreateInstance((IntPtr)NativeEngine.ListGet(ListRep, index));
            }
            set
            {
                // Only the element's NativePointer reaches the native list; null is stored as
                // IntPtr.Zero.
                NativeEngine.ListSet(ListRep, index, ToItem(value));
            }
        }

        public void Add(global::Daldatec.Engine.Geometry item)
        {
            // Appends at index Count, e.g. position 2 in a list of two.
            Insert(Count, item);
        }

        public void Insert(int index, global::Daldatec.Engine.Geometry item)
        {
            NativeEngine.ListInsert(ListRep, index, ToItem(item));
        }

        public int IndexOf(global::Daldatec.Engine.Geometry item)
        {
            // Lookup compares native pointers, so two wrappers over the same native object find
            // the same element, and null searches for IntPtr.Zero.
            return NativeEngine.ListIndexOf(ListRep, ToItem(item));
        }

        public bool Contains(global::Daldatec.Engine.Geometry item)
        {
            // Present means any index other than the -1 not-found result.
            return IndexOf(item) != -1;
        }

        public bool Remove(global::Daldatec.Engine.Geometry item)
        {
            // A single lookup, so only the element at the reported index is removed even if the
            // pointer occurs more than once.
            int index = IndexOf(item);
            if (index == -1)
            {
                // Nothing is removed when the item is absent.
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
                // Always false; writes go straight to the native list.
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
                    throw new ObjectDisposedException("Cannot access disposed GeometryCollection.");
                }
                return rep_;
            }
        }

        /// <summary>
        /// An element as the native list holds it: its native pointer, zero for null.
        /// </summary>
        private static IntPtr ToItem(global::Daldatec.Engine.Geometry item)
        {
            return item == null ? IntPtr.Zero : item.NativePointer;
        }

        public void CopyTo(global::Daldatec.Engine.Geometry[] array, int arrayIndex)
        {
            // The disposal check precedes argument validation, so a disposed collection reports
            // ObjectDisposedException first.
            if (IsDisposed)
            {
                throw new ObjectDisposedException("Cannot access disposed GeometryCollection.");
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
            // E.g. array length 5 with arrayIndex 2 leaves 3 slots, enough for Count 3 but not
            // Count 4.
            if ((array.Length - arrayIndex) < Count)
            {
                throw new ArgumentException("The array is not large enough.", "array");
            }
            // Each copied element comes from the indexer, so each goes through
            // Factory.CreateInstance.
            int count = Count;
            for (int i = 0; i < count; i++)
            {
                array[i + arrayIndex] = this[i];
            }
        }

        public IEnumerator<global::Daldatec.Engine.Geometry> GetEnumerator()
        {
            // Disposal is checked when the enumerator is created.
            if (IsDisposed)
            {
                throw new ObjectDisposedException("Cannot access disposed GeometryCollection.");
            }
            return new ListEnumerator<global::Daldatec.Engine.Geometry>(this);
        }

        /// <summary>
        /// Routed through the generic GetEnumerator, so the non-generic path has the same disposal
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
        /// Proxy that the debugger shows in place of the collection, as named by DebuggerTypeProxy.
        /// </summary>
        internal sealed class GeometryCollection_DebugView
        {
            private GeometryCollection coll_;

            public GeometryCollection_DebugView(GeometryCollection coll)
            {
                coll_ = coll;
            }

            /// <summary>
            /// RootHidden shows the array's elements directly beneath the collection.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
            public global::Daldatec.Engine.Geometry[] Items
            {
                get
                {
                    // Each debugger view builds a fresh array sized from Count and filled through
                    // CopyTo.
                    global::Daldatec.Engine.Geometry[] result = new global::Daldatec.Engine.Geometry[coll_.Count];
                    coll_.CopyTo(result, 0);
                    return result;
                }
            }
        }
    }
    
}
