using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Daldatec.Internal.Engine;

namespace Daldatec.Engine
{
    /// <summary>
    /// Represents collections of two dimensional points with floating point coordinates.
    /// </summary>
    /// <digest>Represents collections of two dimensional floating point points.</digest>
    /// <remarks>
    /// 
    /// <para>This object implements the Collections interfaces for use as a C# Generic Collection (type IList&lt;Point&gt;).</para>
    /// 
    /// </remarks>
    [DebuggerDisplay("Count = {Count}")]
    [DebuggerTypeProxy(typeof(PointCollection.PointCollection_DebugView))]
    [Daldatec.Internal.Engine.Engine]
    public sealed partial class PointCollection : EngineObject, IList<Point>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.IntPtr rep_;
        
        /// <summary>
        /// Byte count reported to the garbage collector at init and removed again in FinalRelease.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int64 mem_;
        
        static PointCollection()
        {
            init_Class();
        }
        
        private static void init_Class()
        {
            unsafe
            {
                Daldatec.Internal.Engine.Factory.RegisterCreateInstanceCallback(
                        (IntPtr)CeDotnetNative.CEPointCollection_GetType(), 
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
            // A null native pointer yields null instead of a wrapper.
            if (ptr == System.IntPtr.Zero)
            {
                return null;
            }
            unsafe
            {
                CamPointCollection* p = (CamPointCollection*)ptr.ToPointer(
                        );
                PointCollection ret = new PointCollection(
                    EngineObject.EngineObjectConstructor.Init);
                System.IntPtr rep = (IntPtr)p;
                ret.init(rep);
                return ret;
            }
        }
        
        protected void init(System.IntPtr rep)
        {
            unsafe
            {
                CamPointCollection* p = (CamPointCollection*)rep.ToPointer(
                        );
                Int64 memEstimate;
                // The base class takes the pointer first, before the native size is queried.
                base.init(new System.IntPtr(rep.ToPointer()));
                rep_ = rep;
                // The size query takes a CamFastPointCollection pointer, so the point collection
                // pointer is cast to that type for the call.
                memEstimate = (long)CeDotnetNative.CEPointCollection_getAllocatedMemoryInBytes(
                        (CamFastPointCollection*)p);
                // The estimate is kept even when it is not positive, so that release tests the
                // same value.
                mem_ = memEstimate;
                // Only a positive size is reported, because AddMemoryPressure rejects zero or
                // negative amounts.
                if (0L < memEstimate)
                {
                    System.GC.AddMemoryPressure(memEstimate);
                }
            }
        }
        #region Finalization
        
        /// <digest>Defines what is to be done prior to destroying the native object.</digest>
        protected override sealed void FinalRelease()
        {
            // Removes exactly the amount that init added, so the pressure reported to the
            // collector stays balanced.
            Int64 memEstimate = mem_;
            if (0L < memEstimate)
            {
                System.GC.RemoveMemoryPressure(memEstimate);
            }
        }
        #endregion
        #region IList<Point> Members
        
        private PointCollection(EngineObjectConstructor tag)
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
        public Point this[int index]
        {
            get
            {
                return (Point)NativeEngine.ListGet(ListRep, index);
            }
            set
            {
                NativeEngine.ListSet(ListRep, index, value);
            }
        }

        public void Add(Point item)
        {
            Insert(Count, item);
        }

        public void Insert(int index, Point item)
        {
            NativeEngine.ListInsert(ListRep, index, item);
        }

        public int IndexOf(Point item)
        {
            return NativeEngine.ListIndexOf(ListRep, item);
        }

        public bool Contains(Point item)
        {
            return IndexOf(item) != -1;
        }

        public bool Remove(Point item)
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
                    throw new ObjectDisposedException("Cannot access disposed PointCollection.");
                }
                return rep_;
            }
        }

        /// <summary>
        /// Copies the elements of the PointCollection to an Array, starting at a particular Array index.
        /// </summary>
        /// <digest>
        /// Copies the elements of the PointCollection to an Array, starting at
        /// a particular Array index.
        /// </digest>
        public void CopyTo(Point[] array, Int32 arrayIndex)
        {
            // Checked before the arguments, so a disposed collection always throws
            // ObjectDisposedException.
            if (IsDisposed)
            {
                throw new ObjectDisposedException("Cannot access disposed PointCollection.");
            }
            if (array == null)
            {
                throw new ArgumentNullException("array");
            }
            // These checks follow the ICollection CopyTo contract: the array must be non-null and
            // one-dimensional, the index must be non-negative, and there must be room from the
            // index onward.
            if (arrayIndex < 0)
            {
                throw new ArgumentOutOfRangeException("arrayIndex");
            }
            if (array.Rank != 1)
            {
                throw new System.ArgumentException("The array is not one-dimensional.", "array");
            }
            // For example, a length of 5, an arrayIndex of 2 and a Count of 4 leave 3 free slots,
            // so the call throws. This cannot overflow once arrayIndex is known to be
            // non-negative.
            if (array.Length - arrayIndex < Count)
            {
                throw new System.ArgumentException("The array is not large enough.", "array");
            }

            // Count is read once to fix the loop bound.
            Int32 c = Count;
            for (int i = 0; i < c; ++i)
            {
                array[i + arrayIndex] = this[i];
            }
        }
        
        /// <summary>
        /// Returns an enumerator that iterates through the PointCollection.
        /// </summary>
        /// <digest>
        /// Returns an enumerator that iterates through the PointCollection.
        /// </digest>
        public System.Collections.Generic.IEnumerator<Point> GetEnumerator()
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException("Cannot access disposed PointCollection.");
            }
            // The enumerator walks the list through its indexer.
            return new ListEnumerator<Point>(this);
        }
        
        /// <summary>
        /// Nongeneric version of 'GetEnumerator', where available.
        /// </summary>
        /// <digest>
        /// Nongeneric version of 'GetEnumerator', where available.
        /// </digest>
        public System.Collections.IEnumerator GetEnumeratorNonGeneric()
        {
            // Gives the non-generic path the same disposed check.
            return GetEnumerator();
        }
        
        /// <summary>
        /// Returns an enumerator that iterates through the PointCollection.
        /// </summary>
        /// <digest>
        /// Returns an enumerator that iterates through the PointCollection.
        /// </digest>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumeratorNonGeneric();
        }
        #endregion
        
        #region Nested classes
        /// <summary>
        /// Debugger proxy that shows the points as a flat array.
        /// </summary>
        internal sealed class PointCollection_DebugView
        {
            private PointCollection coll_;
            public PointCollection_DebugView(PointCollection coll)
            {
                this.coll_ = coll;
            }
            
            [DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
            public Point[] Items
            {
                get
                {
                    // The copy goes through CopyTo, so a disposed collection throws in the
                    // debugger view instead of showing data.
                    Point[] r = new Point[coll_.Count];
                    coll_.CopyTo(r, 0);
                    return r;
                }
            }
        }
        #endregion
    }
}
