/*
 * Presents a native list of data sets as an IList<DataSet>. Every read and write goes to a
 * NativeEngine list call through ListRep, which throws ObjectDisposedException once the collection
 * is disposed. Elements cross the boundary as native pointers: writes pass a DataSet's
 * NativePointer, or zero for null, and reads turn the returned pointer back into a wrapper through
 * Factory.CreateInstance. The static constructor registers create with Factory under the native
 * class handle, which lets the factory build this wrapper for a native collection. The nested
 * debug view copies the elements into an array for the debugger.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Collections;
using Daldatec.Internal.Engine;
using SWIGTYPE_p_void = System.IntPtr;
  
namespace Daldatec.Engine
{
	/*!
		Collection of data sets.
	*/
	[Engine]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[System.Diagnostics.DebuggerTypeProxy(typeof(DataSetCollection_DebugView))]
	sealed public partial class DataSetCollection : EngineObject, IList<DataSet>
	{
	    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    	IntPtr rep_;
    	
		static DataSetCollection()
		{
			init_Class();
		}
		
		private static unsafe void init_Class()
		{
			// Register native type
			IntPtr createFuncPtr = (IntPtr)Api.DataSetCollection_getClass();
			// From here on Factory can map a native object of this class to create.
			Factory.RegisterCreateInstanceCallback(createFuncPtr, new CreateInstanceCallback(create));
		}
		
		internal static unsafe EngineObject create(IntPtr ptr)
		{
			if (ptr == IntPtr.Zero)
				return null;

			DataSetCollection instance = new DataSetCollection(EngineObject.EngineObjectConstructor.Init);
			
			IntPtr baseRep = ptr;
			// init stores the pointer in the base class and in rep_, so ListRep works from the
			// first call.
			instance.init((IntPtr)baseRep);
			instance.rep_ = baseRep;

			return instance;
		}

		
	    protected unsafe void init(IntPtr rep)
	    {
	        IntPtr ctorParam = (IntPtr)rep;
	        base.init((IntPtr)ctorParam);
	        rep_ = rep;
	    }
	    
		
		private DataSetCollection(EngineObjectConstructor tag)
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
		public DataSet this[int index]
		{
			get
			{
				return (DataSet)Factory.CreateInstance((IntPtr)NativeEngine.ListGet(ListRep, index));
			}
			set
			{
				NativeEngine.ListSet(ListRep, index, ToItem(value));
			}
		}

		public void Add(DataSet item)
		{
			// Appends by inserting at Count; with three elements the new one goes to index 3.
			Insert(Count, item);
		}

		public void Insert(int index, DataSet item)
		{
			NativeEngine.ListInsert(ListRep, index, ToItem(item));
		}

		public int IndexOf(DataSet item)
		{
			return NativeEngine.ListIndexOf(ListRep, ToItem(item));
		}

		public bool Contains(DataSet item)
		{
			// IndexOf reports a missing element as -1.
			return IndexOf(item) != -1;
		}

		public bool Remove(DataSet item)
		{
			// Removes the element at the index IndexOf reports, and returns false without changing
			// anything when it reports -1.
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
					throw new ObjectDisposedException("Cannot access disposed DataSetCollection.");
				}
				return rep_;
			}
		}

		/// <summary>
		/// An element as the native list holds it: its native pointer, zero for null.
		/// </summary>
		private static IntPtr ToItem(DataSet item)
		{
			return item == null ? IntPtr.Zero : item.NativePointer;
		}

		public void CopyTo(DataSet[] array, int arrayIndex)
		{
			// The checks run in this order, so a disposed collection throws before the arguments
			// are looked at.
			if (IsDisposed) throw new ObjectDisposedException("Cannot access disposed DataSetCollection.");
			if (array == null) throw new ArgumentNullException("array");
			if (arrayIndex < 0) throw new ArgumentOutOfRangeException("arrayIndex");
			if (array.Rank != 1) throw new ArgumentException(
				"The array is not one-dimensional.", "array");
			// The room is the space from arrayIndex to the end: with Length 7, arrayIndex 3 and
			// Count 5, 4 < 5 throws.
			if (array.Length - arrayIndex < this.Count) throw new ArgumentException(
				"The array is not large enough.", "array");
			
			// Count is read once, and element i lands at i + arrayIndex; each read goes through
			// the indexer and the factory.
			for (int i = 0, count = this.Count; i != count; ++i)
				array[i + arrayIndex] = this[i];
		}
		
		
		public IEnumerator<DataSet> GetEnumerator()
		{
			if (IsDisposed) throw new ObjectDisposedException("Cannot access disposed DataSetCollection.");
			return new ListEnumerator<DataSet>(this);
		}
		
		
		/// <summary> Wrapper for GetEnumerator(), which do not support generics in .NET 2.0 </summary>
		public IEnumerator GetEnumeratorNonGeneric()
		{
			return GetEnumerator();
		}
		
	
		/// <summary>
		/// The non-generic enumerator is the same generic ListEnumerator, reached through
		/// GetEnumeratorNonGeneric.
		/// </summary>
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return this.GetEnumeratorNonGeneric();
		}
		
			
		internal sealed class DataSetCollection_DebugView 
		{
			DataSetCollection coll_;
			
			public DataSetCollection_DebugView(DataSetCollection coll)
			{ 
				coll_ = coll;
			}
			
			[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
			public DataSet[] Items
			{
				get
				{
					// Sizes the array to Count and fills it with CopyTo, which throws if the
					// collection is disposed.
					DataSet[] items = new DataSet[coll_.Count];
					coll_.CopyTo(items, 0);
					return items;
				}
			}
		}
	}
}
