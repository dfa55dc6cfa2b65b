using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Daldatec.Internal.Engine;

namespace Daldatec.Engine
{
    /// <summary>
    /// Represents a counted collection of strings.
    /// </summary>
    /// <digest>Represents collections of strings.</digest>
    /// <remarks>
    /// 
    /// <para>This object implements the Collections interfaces for use as a C# Generic Collection (type IList&lt;String&gt;).</para>
    /// 
    /// </remarks>
    [DebuggerDisplay("Count = {Count}")]
    [DebuggerTypeProxy(typeof(StringCollection.StringCollection_DebugView))]
    [Daldatec.Internal.Engine.Engine]
    public sealed partial class StringCollection : EngineObject, IList<String>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.IntPtr rep_;
        
        static StringCollection()
        {
            // Registration lives in init_Class, so the static constructor and any other caller do
            // the same work.
            init_Class();
        }
        
        private static void init_Class()
        {
            unsafe
            {
                Daldatec.Internal.Engine.Factory.RegisterCreateInstanceCallback(
                        (IntPtr)CeDotnetNative.CEStringCollection_GetType(), 
                        create);
            }
        }
        
        /// <remarks>
        /// 
        /// <para>Notice! This method is not meant to be used by the customer.</para>
        /// 
        /// </remarks>
        internal static EngineObject create(System.IntPtr ptr)
        {
            // A null native pointer yields null instead of an empty collection wrapper.
            if (ptr == System.IntPtr.Zero)
            {
                return null;
            }
            unsafe
            {
                CamStringCollection* p = (CamStringCollection*)ptr.ToPointer(
                        );
                StringCollection ret = new StringCollection(EngineObject.EngineObjectConstructor.Init);
                System.IntPtr rep = (IntPtr)p;
                System.IntPtr q = rep;
                ((EngineObject)ret).init(q);
                ret.rep_ = rep;
                return ret;
            }
        }
        
        protected void init(System.IntPtr rep)
        {
            unsafe
            {
                base.init(new System.IntPtr(rep.ToPointer()));
                rep_ = rep;
            }
        }
        #region IList<String> Members
        
        private StringCollection(EngineObjectConstructor tag)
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
        public System.String this[int index]
        {
            get
            {
                return (System.String)NativeEngine.ListGet(ListRep, index);
            }
            set
            {
                NativeEngine.ListSet(ListRep, index, value);
            }
        }

        public void Add(System.String item)
        {
            Insert(Count, item);
        }

        public void Insert(int index, System.String item)
        {
            NativeEngine.ListInsert(ListRep, index, item);
        }

        public int IndexOf(System.String item)
        {
            return NativeEngine.ListIndexOf(ListRep, item);
        }

        public bool Contains(System.String item)
        {
            return IndexOf(item) != -1;
        }

        public bool Remove(System.String item)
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
                    throw new ObjectDisposedException("Cannot access disposed StringCollection.");
                }
                return rep_;
            }
        }

        /// <summary>
        /// Copies the elements of the StringCollection to an Array, starting at a particular Array index.
        /// </summary>
        /// <digest>
        /// Copies the elements of the StringCollection to an Array, starting at
        /// a particular Array index.
        /// </digest>
        public void CopyTo(System.String[] array, Int32 arrayIndex)
        {
            // Checked before the arguments, so a disposed collection throws
            // ObjectDisposedException whatever array is passed.
            if (IsDisposed)
            {
                throw new ObjectDisposedException("Cannot access disposed StringCollection.");
            }
            if (array == null)
            {
                throw new ArgumentNullException("array");
            }
            // The remaining checks follow the ICollection CopyTo contract: a null array, a
            // negative index, a multidimensional array, or too little room from arrayIndex onward
            // are rejected before anything is written.
            if (arrayIndex < 0)
            {
                throw new ArgumentOutOfRangeException("arrayIndex");
            }
            if (array.Rank != 1)
            {
                throw new System.ArgumentException("The array is not one-dimensional.", "array");
            }
            // For example, a length of 10, an arrayIndex of 8 and a Count of 3 leave 2 free slots,
            // so the call throws. The subtraction cannot overflow because arrayIndex has already
            // been checked to be non-negative.
            if (array.Length - arrayIndex < Count)
            {
                throw new System.ArgumentException("The array is not large enough.", "array");
            }

            // Count is read once so the loop bound stays fixed; each element is then fetched
            // through the indexer.
            Int32 c = Count;
            for (int i = 0; i < c; ++i)
            {
                array[i + arrayIndex] = this[i];
            }
        }
        
        /// <summary>
        /// Returns an enumerator that iterates through the StringCollection.
        /// </summary>
        /// <digest>
        /// Returns an enumerator that iterates through the StringCollection.
        /// </digest>
        public System.Collections.Generic.IEnumerator<String> GetEnumerator()
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException("Cannot access disposed StringCollection.");
            }
            // The enumerator walks the list through its index-based interface.
            return new ListEnumerator<String>(this);
        }
        
        /// <summary>
        /// Nongeneric version of 'GetEnumerator', where available.
        /// </summary>
        /// <digest>
        /// Nongeneric version of 'GetEnumerator', where available.
        /// </digest>
        public System.Collections.IEnumerator GetEnumeratorNonGeneric()
        {
            // Gives the non-generic IEnumerable path the same disposed check as the generic one.
            return GetEnumerator();
        }
        
        /// <summary>
        /// Returns an enumerator that iterates through the StringCollection.
        /// </summary>
        /// <digest>
        /// Returns an enumerator that iterates through the StringCollection.
        /// </digest>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumeratorNonGeneric();
        }
        #endregion
        
        #region Nested classes
        /// <summary>
        /// Debugger proxy that shows the strings as a flat array.
        /// </summary>
        internal sealed class StringCollection_DebugView
        {
            private StringCollection coll_;
            public StringCollection_DebugView(StringCollection coll)
            {
                this.coll_ = coll;
            }
            
            [DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
            public System.String[] Items
            {
                get
                {
                    // The copy goes through CopyTo, so viewing a disposed collection in the
                    // debugger throws instead of showing stale data.
                    System.String[] r = new System.String[coll_.Count];
                    coll_.CopyTo(r, 0);
                    return r;
                }
            }
        }
        #endregion
    }
}
