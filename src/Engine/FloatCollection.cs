/*
 * Presents a native list of float values as a .NET IList<float>. The static constructor registers
 * create with Factory under the native class pointer, so Factory can wrap native pointers of this
 * class. create builds the wrapper and stores the native list pointer in rep_. Every list
 * operation reaches the native list through ListRep, which checks disposal first, and passes
 * values to NativeEngine without conversion. Add, Contains and Remove are built on Insert, IndexOf
 * and RemoveAt, and the debugger view takes a snapshot through CopyTo.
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
    [DebuggerTypeProxy(typeof(FloatCollection.FloatCollection_DebugView))]
    public sealed partial class FloatCollection : global::Daldatec.Engine.EngineObject, IList<float>
    {
        /// <summary>
        /// Native list pointer handed to every NativeEngine call through ListRep; it is IntPtr.Zero
        /// until create or init assigns it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IntPtr rep_;

        /// <summary>
        /// Runs once per type, on first use of the class, and performs the Factory registration
        /// through init_Class.
        /// </summary>
        static FloatCollection()
        {
            init_Class();
        }

        private static unsafe void init_Class()
        {
            // The native class pointer is the key under which Factory stores create for this
            // class.
            System.IntPtr eClassRep = new System.IntPtr((void*)camFloatCollection_Import.camFloatCollection_class());
            Factory.RegisterCreateInstanceCallback(eClassRep, create);
        }

        /// <summary>
        /// Factory callback that turns a native pointer of this class into a wrapper; IntPtr.Zero
        /// yields null and builds nothing.
        /// </summary>
        internal static unsafe EngineObject create(IntPtr ptr)
        {
            if (ptr == System.IntPtr.Zero)
            {
                return null;
            }
            
            FloatCollection result;
            System.IntPtr repCpp;
            System.IntPtr rep_;
            // repCpp and the local rep_ hold the same address; the local shadows the field, which
            // is set only through result.rep_ below.
            repCpp = new System.IntPtr((void*)ptr);
            rep_ = new System.IntPtr((void*)repCpp);
            // The cast on the next call binds it to EngineObject.init, not this class's init, so
            // the field rep_ stays zero there; the assignment after it is what lets ListRep return
            // the native list.
            result = new FloatCollection(global::Daldatec.Engine.EngineObject.EngineObjectConstructor.Init);
            ((EngineObject)result).init(rep_);
            result.rep_ = repCpp;
            return result;
        }

        /// <summary>
        /// Sets up the base object first, then keeps the same pointer in rep_ for ListRep.
        /// </summary>
        protected unsafe void init(IntPtr rep)
        {
            System.IntPtr mappedIntPtr_0 = new System.IntPtr((void*)rep);
            base.init(mappedIntPtr_0);
            this.rep_ = rep;
        }

        /// <summary>
        /// Private, so wrappers come from create; the tag goes to EngineObject unchanged.
        /// </summary>
        private FloatCollection(EngineObjectConstructor tag)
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
                // Nothing is cached: each read asks the native list, after the disposal check in
                // ListRep.
                return NativeEngine.ListCount(ListRep);
            }
        }

        /// <summary>
        /// The element at index; an index outside 0..Count-1 throws ArgumentOutOfRangeException.
        /// </summary>
        public float this[int index]
        {
            get
            {
                return (float)NativeEngine.ListGet(ListRep, index);
            }
            set
            {
                // The float is written unconverted into the native slot at index.
                NativeEngine.ListSet(ListRep, index, value);
            }
        }

        public void Add(float item)
        {
            // Appends by inserting at the current Count, e.g. with 3 elements the item lands at
            // index 3.
            Insert(Count, item);
        }

        public void Insert(int index, float item)
        {
            NativeEngine.ListInsert(ListRep, index, item);
        }

        public int IndexOf(float item)
        {
            return NativeEngine.ListIndexOf(ListRep, item);
        }

        public bool Contains(float item)
        {
            // -1 is the not-found result; any other index, including 0, counts as present.
            return IndexOf(item) != -1;
        }

        public bool Remove(float item)
        {
            // One lookup and one removal, so with duplicate values only the element at the
            // reported index goes.
            int index = IndexOf(item);
            if (index == -1)
            {
                // Not found leaves the list untouched and reports false.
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
                // Always false: every mutating member forwards to the native list.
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
                    throw new ObjectDisposedException("Cannot access disposed FloatCollection.");
                }
                return rep_;
            }
        }

        public void CopyTo(float[] array, int arrayIndex)
        {
            // Disposal is checked before the arguments, so a disposed collection throws
            // ObjectDisposedException even when array is null.
            if (IsDisposed)
            {
                throw new ObjectDisposedException("Cannot access disposed FloatCollection.");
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
            // Room check, e.g. Length 10 and arrayIndex 7 leave 3 slots, so a Count of 4 throws
            // while a Count of 3 fills slots 7 to 9.
            if ((array.Length - arrayIndex) < Count)
            {
                throw new ArgumentException("The array is not large enough.", "array");
            }
            // Count is read from the native list again, then each element costs one indexer call.
            int count = Count;
            for (int i = 0; i < count; i++)
            {
                array[i + arrayIndex] = this[i];
            }
        }

        public IEnumerator<float> GetEnumerator()
        {
            // Disposal is checked at the moment the enumerator is requested.
            if (IsDisposed)
            {
                throw new ObjectDisposedException("Cannot access disposed FloatCollection.");
            }
            return new ListEnumerator<float>(this);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            // The non-generic path goes through GetEnumeratorNonGeneric to the generic
            // GetEnumerator, so it gets the same disposal check and the same enumerator type.
            return GetEnumeratorNonGeneric();
        }

        public IEnumerator GetEnumeratorNonGeneric()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// Debugger proxy named by DebuggerTypeProxy on the class; it shows a snapshot array
        /// instead of the wrapper's fields.
        /// </summary>
        internal sealed class FloatCollection_DebugView
        {
            private FloatCollection coll_;

            public FloatCollection_DebugView(FloatCollection coll)
            {
                coll_ = coll;
            }

            /// <summary>
            /// RootHidden lists the array's elements directly under the collection, without an
            /// Items node.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
            public float[] Items
            {
                get
                {
                    // Sized from Count and filled by CopyTo; on a disposed collection the Count
                    // read already throws ObjectDisposedException.
                    float[] result = new float[coll_.Count];
                    coll_.CopyTo(result, 0);
                    return result;
                }
            }
        }
    }
    
}
