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
			Factory.RegisterCreateInstanceCallback(createFuncPtr, new CreateInstanceCallback(create));
		}
		
		/// <summary>
		/// Factory callback that turns a native pointer into a wrapper. A zero pointer yields null
		/// rather than an empty collection.
		/// </summary>
		internal static unsafe EngineObject create(IntPtr ptr)
		{
			if (ptr == IntPtr.Zero)
				return null;

			DataSetCollection instance = new DataSetCollection(EngineObject.EngineObjectConstructor.Init);
			
			IntPtr baseRep = ptr;
			// Base init runs first, then rep_ is set again. init also assigns rep_, so both paths
			// leave rep_ equal to ptr.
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
	    
		
		public void CopyTo(DataSet[] array, int arrayIndex)
		{
			// Checks run in order: disposed, null array, negative index, rank, then room. For
			// example, Count 3 with array length 4 needs arrayIndex of 1 or less.
			if (IsDisposed) throw new ObjectDisposedException("Cannot access disposed DataSetCollection.");
			if (array == null) throw new ArgumentNullException("array");
			if (arrayIndex < 0) throw new ArgumentOutOfRangeException("arrayIndex");
			if (array.Rank != 1) throw new ArgumentException(
				"The array is not one-dimensional.", "array");
			if (array.Length - arrayIndex < this.Count) throw new ArgumentException(
				"The array is not large enough.", "array");
			
			// Count is read once. The loop uses != because i starts at 0 and rises by exactly one
			// up to count.
			for (int i = 0, count = this.Count; i != count; ++i)
				array[i + arrayIndex] = this[i];
		}
		
		
		public IEnumerator<DataSet> GetEnumerator()
		{
			if (IsDisposed) throw new ObjectDisposedException("Cannot access disposed DataSetCollection.");
			// The enumerator reads through the list indexer. Changes to the collection during
			// enumeration are not detected here.
			return new ListEnumerator<DataSet>(this);
		}
		
		
		/// <summary> Wrapper for GetEnumerator(), which do not support generics in .NET 2.0 </summary>
		public IEnumerator GetEnumeratorNonGeneric()
		{
			return GetEnumerator();
		}
		
	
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
					// Sized from Count before CopyTo. Viewing a disposed collection makes CopyTo
					// throw ObjectDisposedException.
					DataSet[] items = new DataSet[coll_.Count];
					coll_.CopyTo(items, 0);
					return items;
				}
			}
		}
	}
}
