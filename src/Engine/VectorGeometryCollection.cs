/*
 * Presents a native list of VectorGeometry elements as a .NET IList<VectorGeometry>, with the
 * elements stored natively as pointers. The static constructor registers create with Factory under
 * the native class pointer, and create wraps the list pointer into rep_. Writes and lookups reduce
 * an element to its NativePointer through ToItem, with null becoming IntPtr.Zero. Reads turn the
 * stored pointer back into a VectorGeometry through Factory.CreateInstance and a cast. ListRep
 * guards every native call with a disposal check, and Add, Contains and Remove sit on Insert,
 * IndexOf and RemoveAt.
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
    [DebuggerTypeProxy(typeof(VectorGeometryCollection.VectorGeometryCollection_DebugView))]
    public sealed partial class VectorGeometryCollection : global::Daldatec.Engine.EngineObject, IList<global::Daldatec.Engine.VectorGeometry>
    {
        /// <summary>
        /// Native list pointer returned by ListRep; zero until create or init stores it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IntPtr rep_;

        /// <summary>
        /// Runs once per type, on first use, and registers through init_Class.
        /// </summary>
        static VectorGeometryCollection()
        {
            init_Class();
        }

        private static unsafe void init_Class()
        {
            // The native class pointer keys create in Factory.
            System.IntPtr eClassRep = new System.IntPtr((void*)camVectorGeometryCollection_Import.camVectorGeometryCollection_class());
            Factory.RegisterCreateInstanceCallback(eClassRep, create);
        }

        /// <summary>
        /// Factory callback for list pointers of this class; IntPtr.Zero returns null and builds no
        /// wrapper.
        /// </summary>
        internal static unsafe EngineObject create(IntPtr ptr)
        {
            if (ptr == System.IntPtr.Zero)
            {
                return null;
            }
            
            VectorGeometryCollection result;
            System.IntPtr repCpp;
            System.IntPtr rep_;
            // Both locals are the same address as ptr; the local rep_ shadows the field.
            repCpp = new System.IntPtr((void*)ptr);
            rep_ = new System.IntPtr((void*)repCpp);
            // The cast on the next call selects EngineObject.init, so this class's field rep_ is
            // filled only by the assignment that follows it.
            result = new VectorGeometryCollection(global::Daldatec.Engine.EngineObject.EngineObjectConstructor.Init);
            ((EngineObject)result).init(rep_);
            result.rep_ = repCpp;
            return result;
        }

        /// <summary>
        /// Base setup precedes storing the pointer in rep_.
        /// </summary>
        protected unsafe void init(IntPtr rep)
        {
            System.IntPtr mappedIntPtr_0 = new System.IntPtr((void*)rep);
            base.init(mappedIntPtr_0);
            this.rep_ = rep;
        }

        /// <summary>
        /// Private; instances come from create with the Init tag.
        /// </summary>
        private VectorGeometryCollection(EngineObjectConstructor tag)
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
                // Fresh from the native list on each read, after the disposal check in ListRep.
                return NativeEngine.ListCount(ListRep);
            }
        }

        /// <summary>
        /// The element at index; an index outside 0..Count-1 throws ArgumentOutOfRangeException.
        /// </summary>
        public global::Daldatec.Engine.VectorGeometry this[int index]
        {
            get
            {
                // Every read wraps the stored pointer anew through Factory.CreateInstance; null
                // survives the cast, and a wrapper that is not a VectorGeometry throws
                // InvalidCastException.
                return (global::Daldatec.Engine.VectorGeometry)Factory.CreateInstance((IntPtr)NativeEngine.ListGet(ListRep, index));
            }
            set
            {
                // Only the NativePointer of value is stored, or IntPtr.Zero for null.
                NativeEngine.ListSet(ListRep, index, ToItem(value));
            }
        }

        public void Add(global::Daldatec.Engine.VectorGeometry item)
        {
            // Appends by inserting at Count, e.g. index 1 for a one-element list.
            Insert(Count, item);
        }

        public void Insert(int index, global::Daldatec.Engine.VectorGeometry item)
        {
            NativeEngine.ListInsert(ListRep, index, ToItem(item));
        }

        public int IndexOf(global::Daldatec.Engine.VectorGeometry item)
        {
            // Compares native pointers, so distinct wrappers over one native geometry match the
            // same element.
            return NativeEngine.ListIndexOf(ListRep, ToItem(item));
        }

        public bool Contains(global::Daldatec.Engine.VectorGeometry item)
        {
            // Any index except -1 counts as present.
            return IndexOf(item) != -1;
        }

        public bool Remove(global::Daldatec.Engine.VectorGeometry item)
        {
            // A single lookup and removal, so one element goes per call.
            int index = IndexOf(item);
            if (index == -1)
            {
                // An absent item leaves the list unchanged.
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
                // Always false; all writes reach the native list.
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
                    throw new ObjectDisposedException("Cannot access disposed VectorGeometryCollection.");
                }
                return rep_;
            }
        }

        /// <summary>
        /// An element as the native list holds it: its native pointer, zero for null.
        /// </summary>
        private static IntPtr ToItem(global::Daldatec.Engine.VectorGeometry item)
        {
            return item == null ? IntPtr.Zero : item.NativePointer;
        }

        public void CopyTo(global::Daldatec.Engine.VectorGeometry[] array, int arrayIndex)
        {
            // Disposal is reported before argument errors, even with a null array.
            if (IsDisposed)
            {
                throw new ObjectDisposedException("Cannot access disposed VectorGeometryCollection.");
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
            // E.g. length 3 with arrayIndex 0 holds Count 3, while arrayIndex 1 leaves only 2
            // slots and throws.
            if ((array.Length - arrayIndex) < Count)
            {
                throw new ArgumentException("The array is not large enough.", "array");
            }
            // Copies via the indexer, so each element is wrapped through Factory.
            int count = Count;
            for (int i = 0; i < count; i++)
            {
                array[i + arrayIndex] = this[i];
            }
        }

        public IEnumerator<global::Daldatec.Engine.VectorGeometry> GetEnumerator()
        {
            // Disposal is checked when the enumerator is requested.
            if (IsDisposed)
            {
                throw new ObjectDisposedException("Cannot access disposed VectorGeometryCollection.");
            }
            return new ListEnumerator<global::Daldatec.Engine.VectorGeometry>(this);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            // The non-generic path ends in the generic GetEnumerator and its disposal check.
            return GetEnumeratorNonGeneric();
        }

        public IEnumerator GetEnumeratorNonGeneric()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// Debugger proxy named by DebuggerTypeProxy, showing elements rather than wrapper fields.
        /// </summary>
        internal sealed class VectorGeometryCollection_DebugView
        {
            private VectorGeometryCollection coll_;

            public VectorGeometryCollection_DebugView(VectorGeometryCollection coll)
            {
                coll_ = coll;
            }

            /// <summary>
            /// RootHidden places the array's elements directly under the collection.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
            public global::Daldatec.Engine.VectorGeometry[] Items
            {
                get
                {
                    // A new snapshot each time, sized from Count and filled by CopyTo.
                    global::Daldatec.Engine.VectorGeometry[] result = new global::Daldatec.Engine.VectorGeometry[coll_.Count];
                    coll_.CopyTo(result, 0);
                    return result;
                }
            }
        }
    }
    
}
