using System;
using System.Diagnostics;
using System.Collections;
using System.Collections.Generic;
using Daldatec.Internal.Engine;

namespace Daldatec.Engine
{
	/// <summary>
	/// DoubleCollection is an array of doubles, that can grow and shrink dynamically depending on 
	/// how many elements it contains.<para>The DoubleCollection emulates the .NET System.Collection.Generic.List class and 
	/// can be used in the same manner. It should be noted that Add/RemoveAt is available, but the Add/RemoveAt functions 
	/// expect a double value instead of an Object. Iterating through the DoubleCollection can be performed using 
	/// GetEnumerator() and GetEnumeratorNonGeneric(), or the foreach function.</para>
	/// </summary>
	[Daldatec.Internal.Engine.EngineAttribute()]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[System.Diagnostics.DebuggerTypeProxy(typeof(global::Daldatec.Engine.DoubleCollection.DoubleCollection_DebugView))]
	public sealed partial class DoubleCollection: EngineObject, IList<double>
	{

		/// <summary>
		/// Native pointer to the underlying collection, hidden from the debugger so the debug view
		/// shows the items instead.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private IntPtr rep_;
	

		/// <summary>
		/// Registration happens once, when the type is first used, so the Factory can wrap native
		/// collections of this class.
		/// </summary>
		static DoubleCollection()
		{
			init_Class();

		}

		private static unsafe void init_Class()
		{
			IntPtr classRuntimeName = new IntPtr((void*)NativeModule.DoubleCollectionClassName());

			Factory.RegisterCreateInstanceCallback(classRuntimeName, new CreateInstanceCallback(DoubleCollection.create));
		}
		
		/// <summary>
		/// Returns null for a null pointer; otherwise wraps the existing native collection without
		/// allocating a new one.
		/// </summary>
		internal static EngineObject create(IntPtr ptr)
		{
			if (ptr == IntPtr.Zero)
			{
				return null;
			}

			DoubleCollection obj = new DoubleCollection(EngineObject.EngineObjectConstructor.Init);
			
			IntPtr repBase, repIntPtr;
			
			unsafe
			{
				repIntPtr = new IntPtr(ptr.ToPointer());
				repBase = new IntPtr(repIntPtr.ToPointer());
			}

			obj.init(repBase);

			obj.rep_ = repIntPtr;
			
			return obj;
		}
		
		/// <summary>
		/// Passes the pointer up the base chain first, then keeps it for this class's own calls.
		/// </summary>
		protected void init(IntPtr rep)
		{
			IntPtr repOrig;

			unsafe
			{
				repOrig = new IntPtr(rep.ToPointer());
			}

			base.init(repOrig);

			rep_ = rep;
		}


		private DoubleCollection(EngineObjectConstructor tag)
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
		public double this[int index]
		{
			get
			{
				return (double)NativeEngine.ListGet(ListRep, index);
			}
			set
			{
				NativeEngine.ListSet(ListRep, index, value);
			}
		}

		public void Add(double item)
		{
			Insert(Count, item);
		}

		public void Insert(int index, double item)
		{
			NativeEngine.ListInsert(ListRep, index, item);
		}

		public int IndexOf(double item)
		{
			return NativeEngine.ListIndexOf(ListRep, item);
		}

		public bool Contains(double item)
		{
			return IndexOf(item) != -1;
		}

		public bool Remove(double item)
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
					throw new ObjectDisposedException("Cannot access disposed DoubleCollection.");
				}
				return rep_;
			}
		}

		/// <summary>
		/// Copies the elements of the DoubleCollection to double[], starting at a particular double[] index.
		/// </summary>
		/// <param name="array">The one-dimensional double[] that is the destination of the doubles copied from the DoubleCollection. 
		/// The double[] must have zero-based indexing.</param>
		/// <param name="arrayIndex">The zero-based index in array at which copying begins.</param>
		/// <exception cref="ObjectDisposedException">Throws an exception when collection has been disposed.</exception>
		public unsafe void CopyTo(double[] array,int arrayIndex)
		{
			// Disposal is checked before the arguments, so a disposed collection throws
			// ObjectDisposedException even when the arguments are invalid.
			if (IsDisposed)
			{
				throw new ObjectDisposedException("Cannot access disposed DoubleCollection.");
			}

			if (array == null) {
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
			// Needs room for every element from arrayIndex on; for example, a length of 5 and
			// arrayIndex 2 fit at most 3 elements.
			if ((array.Length - arrayIndex) < this.Count)
			{
				throw new ArgumentException("The array is not large enough.", "array");
			}


			int i = 0;

			// Count is read once before the loop, so each element is read through the indexer up
			// to the count taken at the start.
			for (int count = Count; i < count; i++)
			{
				array[i + arrayIndex] = this[i];
			}
		}


		/// <summary>
		/// Returns an enumerator that iterates through a collection.
		/// </summary>
		/// <returns>An IEnumerator that can be used to iterate through the collection.</returns>
		/// <exception cref="ObjectDisposedException">Throws an exception when collection has been disposed.</exception>
		public IEnumerator<double> GetEnumerator()
		{
			// The disposal check happens only when the enumerator is created, not on each step.
			if (IsDisposed)
			{
				throw new ObjectDisposedException("Cannot access disposed DoubleCollection.");
			}

			return new ListEnumerator<double>(this);
		}


		/// <summary>
		/// Returns an enumerator that iterates through a collection.
		/// </summary>
		/// <returns>An IEnumerator that can be used to iterate through the collection.</returns>
		public IEnumerator GetEnumeratorNonGeneric()
		{
			return this.GetEnumerator();
		}


		IEnumerator IEnumerable.GetEnumerator()
		{
			return this.GetEnumeratorNonGeneric();
		}
	
		/// <summary>
		/// Debugger proxy that shows the elements as a flat array; it copies through CopyTo, so it
		/// throws when the collection is disposed.
		/// </summary>
		internal sealed class DoubleCollection_DebugView
		{
			public DoubleCollection_DebugView(DoubleCollection coll)
			{
				coll_ = coll;
			}

			[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
			public double[] Items
			{
				get
				{
					double[] ret = new double[coll_.Count];
					coll_.CopyTo(ret, 0);
					return ret;
				}
			}

			private DoubleCollection coll_;
		}
	}
}
