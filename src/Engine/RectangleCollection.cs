using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Daldatec.Internal.Engine;

namespace Daldatec.Engine
{
    /// <summary>
    /// Represents a collection of rectangles requiring indexed element access.
    /// </summary>
    /// <digest>Represents collections of rectangles.</digest>
    /// <remarks>
    /// 
    /// <para>This object implements the Collections interfaces for use as a C# Generic Collection (type IList&lt;Rectangle&gt;).</para>
    /// 
    /// </remarks>
    [DebuggerDisplay("Count = {Count}")]
    [DebuggerTypeProxy(typeof(RectangleCollection.RectangleCollection_DebugView))]
    [Daldatec.Internal.Engine.Engine]
    public sealed partial class RectangleCollection : EngineObject, IList<Rectangle>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.IntPtr rep_;
        
        static RectangleCollection()
        {
            init_Class();
        }
        
        private static void init_Class()
        {
            unsafe
            {
                Daldatec.Internal.Engine.Factory.RegisterCreateInstanceCallback(
                        (IntPtr)CeDotnetNative.CERectangleCollection_GetType(), 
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
                CamRectangleCollection* p = (CamRectangleCollection*)ptr.ToPointer(
                        );
                RectangleCollection ret = new RectangleCollection(
                    EngineObject.EngineObjectConstructor.Init);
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
        #region IList<Rectangle> Members
        
        private RectangleCollection(EngineObjectConstructor tag)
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
        public Rectangle this[int index]
        {
            get
            {
                return (Rectangle)NativeEngine.ListGet(ListRep, index);
            }
            set
            {
                NativeEngine.ListSet(ListRep, index, value);
            }
        }

        public void Add(Rectangle item)
        {
            Insert(Count, item);
        }

        public void Insert(int index, Rectangle item)
        {
            NativeEngine.ListInsert(ListRep, index, item);
        }

        public int IndexOf(Rectangle item)
        {
            return NativeEngine.ListIndexOf(ListRep, item);
        }

        public bool Contains(Rectangle item)
        {
            return IndexOf(item) != -1;
        }

        public bool Remove(Rectangle item)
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
                    throw new ObjectDisposedException("Cannot access disposed RectangleCollection.");
                }
                return rep_;
            }
        }

        /// <summary>
        /// Copies the elements of the RectangleCollection to an Array, starting at a particular Array index.
        /// </summary>
        /// <digest>
        /// Copies the elements of the RectangleCollection to an Array, starting at
        /// a particular Array index.
        /// </digest>
        public void CopyTo(Rectangle[] array, Int32 arrayIndex)
        {
            // Checked before the arguments, so a disposed collection always throws
            // ObjectDisposedException first.
            if (IsDisposed)
            {
                throw new ObjectDisposedException("Cannot access disposed RectangleCollection.");
            }
            if (array == null)
            {
                throw new ArgumentNullException("array");
            }
            // These checks follow the ICollection CopyTo contract and reject bad input before any
            // element is written.
            if (arrayIndex < 0)
            {
                throw new ArgumentOutOfRangeException("arrayIndex");
            }
            if (array.Rank != 1)
            {
                throw new System.ArgumentException("The array is not one-dimensional.", "array");
            }
            // For example, a length of 4, an arrayIndex of 1 and a Count of 4 leave 3 slots, so
            // the call throws. This is safe from overflow since arrayIndex is not negative.
            if (array.Length - arrayIndex < Count)
            {
                throw new System.ArgumentException("The array is not large enough.", "array");
            }

            // Count is read once to fix the loop bound; elements are fetched one by one through
            // the indexer.
            Int32 c = Count;
            for (int i = 0; i < c; ++i)
            {
                array[i + arrayIndex] = this[i];
            }
        }
        
        /// <summary>
        /// Returns an enumerator that iterates through the RectangleCollection.
        /// </summary>
        /// <digest>
        /// Returns an enumerator that iterates through the RectangleCollection.
        /// </digest>
        public System.Collections.Generic.IEnumerator<Rectangle> GetEnumerator()
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException("Cannot access disposed RectangleCollection.");
            }
            // The enumerator walks the list through its index-based interface.
            return new ListEnumerator<Rectangle>(this);
        }
        
        /// <summary>
        /// Nongeneric version of 'GetEnumerator', where available.
        /// </summary>
        /// <digest>
        /// Nongeneric version of 'GetEnumerator', where available.
        /// </digest>
        public System.Collections.IEnumerator GetEnumeratorNonGeneric()
        {
            // Gives the non-generic IEnumerable path the same disposed check.
            return GetEnumerator();
        }
        
        /// <summary>
        /// Returns an enumerator that iterates through the RectangleCollection.
        /// </summary>
        /// <digest>
        /// Returns an enumerator that iterates through the RectangleCollection.
        /// </digest>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumeratorNonGeneric();
        }
        #endregion
        
        #region Nested classes
        /// <summary>
        /// Debugger proxy that shows the rectangles as a flat array.
        /// </summary>
        internal sealed class RectangleCollection_DebugView
        {
            private RectangleCollection coll_;
            public RectangleCollection_DebugView(RectangleCollection coll)
            {
                this.coll_ = coll;
            }
            
            [DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
            public Rectangle[] Items
            {
                get
                {
                    // The copy goes through CopyTo, so a disposed collection throws instead of
                    // being shown.
                    Rectangle[] r = new Rectangle[coll_.Count];
                    coll_.CopyTo(r, 0);
                    return r;
                }
            }
        }
        #endregion
    }
    
    /// <summary>
    /// Provide an object oriented base class for wrapper classes for
    /// EngineValueType.
    /// </summary>
    /// <digest>
    /// Provide a base class for engine handled value types which also
    /// need dynamic memory handling.
    /// </digest>
    /// <remarks>
    /// 
    /// <para>Notice! This is not meant to be used by applications - internal routine.</para>
    /// 
    /// </remarks>
    public abstract class EngineValueType : IDisposable
    {
        /// <summary>
        /// Native pointer to the value. Zero means the value is disposed or has not been
        /// initialised.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected System.IntPtr rep_;
        
        /// <digest>Destructor called to destroy the value type instance.</digest>
        protected abstract void DestroyNativeInstance();
        #region NestedClasses
        /// <summary>
        /// Needed to disambiguate constructor.
        /// </summary>
        /// <digest>
        /// Needed to disambiguate constructor.
        /// </digest>
        /// <remarks>
        /// 
        /// <para>Notice! This is not meant to be used by applications - internal routine.</para>
        /// 
        /// </remarks>
        protected enum EngineValueTypeConstructor : int
        {
            /// <summary>
            /// Only the constructor's signature uses this tag, to tell that constructor apart from
            /// the default one.
            /// </summary>
            Init
        }
        #endregion
        #region Constructors
        
        protected EngineValueType()
        {
        }
        
        /// <remarks>
        /// 
        /// <para>Notice! This is not meant to be used by applications - internal routine.</para>
        /// 
        /// </remarks>
        protected EngineValueType(EngineValueType.EngineValueTypeConstructor
                tag)
        {
        }
        
        ~EngineValueType()
        {
            this.Dispose(false);
        }
        #endregion
        #region Native Handling
        /// <summary>
        /// Returns the raw native pointer, which is zero after disposal.
        /// </summary>
        public System.IntPtr NativeHandle
        {
            get
            {
                return rep_;
            }
        }
        #endregion
        #region Disposal - memory handling
        
        /// <digest>Tell us if we're disposed</digest>
        public bool IsDisposed
        {
            [return:  MarshalAs(UnmanagedType.U1)]
            get
            {
                // Disposal state is taken from the pointer alone, so a subclass must zero rep_
                // when it destroys the native instance.
                return rep_ == System.IntPtr.Zero;
            }
        }
        private void ReleaseOnDispose()
        {
            DestroyNativeInstance();
        }
        private void ReleaseOnFinalize()
        {
            DestroyNativeInstance();
        }
        
        /// <digest>Dispose of this value (may be called more than once).</digest>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] 
                bool disposing)
        {
            // Both paths end in DestroyNativeInstance, so that method must itself cope with
            // repeated calls and with a zero pointer.
            if (disposing)
            {
                ReleaseOnDispose();
            }
            else
            {
                ReleaseOnFinalize();
            }
        }
        
        /// <digest>Dispose of this value (may be called more than once).</digest>
        public void Dispose()
        {
            this.Dispose(true);
            // Once the native instance has been released explicitly, the finalizer has nothing
            // left to do.
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
