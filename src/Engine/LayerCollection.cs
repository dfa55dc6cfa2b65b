using System;
using System.Diagnostics;
using System.Collections;
using System.Collections.Generic;
using Daldatec.Internal.Engine;

namespace Daldatec.Engine
{
	/// <summary>
	/// LayerCollection is an array of Layers, that can grow and shrink dynamically depending on 
	/// how many elements it contains.<para>The LayerCollection emulates the .NET System.Collection.Generic.List class and 
	/// can be used in the same manner. It should be noted that Add/RemoveAt is available, but the Add/RemoveAt functions 
	/// expect a Layer value instead of an Object. Iterating through the LayerCollection can be performed using 
	/// GetEnumerator() and GetEnumeratorNonGeneric(), or the foreach function.</para>
	/// </summary>
	[Daldatec.Internal.Engine.EngineAttribute()]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[System.Diagnostics.DebuggerTypeProxy(typeof(global::Daldatec.Engine.LayerCollection.LayerCollection_DebugView))]
	public sealed partial class LayerCollection: EngineObject, IList<Layer>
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
		static LayerCollection()
		{
			init_Class();

		}

		private static unsafe void init_Class()
		{
			IntPtr classRuntimeName = new IntPtr((void*)NativeModule.LayerCollectionClassName());

			Factory.RegisterCreateInstanceCallback(classRuntimeName, new CreateInstanceCallback(LayerCollection.create));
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

			LayerCollection obj = new LayerCollection(EngineObject.EngineObjectConstructor.Init);
			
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


		private LayerCollection(EngineObjectConstructor tag)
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
		public Layer this[int index]
		{
			get
			{
				return (Layer)Factory.CreateInstance((IntPtr)NativeEngine.ListGet(ListRep, index));
			}
			set
			{
				NativeEngine.ListSet(ListRep, index, ToItem(value));
			}
		}

		public void Add(Layer item)
		{
			Insert(Count, item);
		}

		public void Insert(int index, Layer item)
		{
			NativeEngine.ListInsert(ListRep, index, ToItem(item));
		}

		public int IndexOf(Layer item)
		{
			return NativeEngine.ListIndexOf(ListRep, ToItem(item));
		}

		public bool Contains(Layer item)
		{
			return IndexOf(item) != -1;
		}

		public bool Remove(Layer item)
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
					throw new ObjectDisposedException("Cannot access disposed LayerCollection.");
				}
				return rep_;
			}
		}

		/// <summary>
		/// An element as the native list holds it: its native pointer, zero for null.
		/// </summary>
		private static IntPtr ToItem(Layer item)
		{
			return item == null ? IntPtr.Zero : item.NativePointer;
		}

		/// <summary>
		/// Copies the elements of the LayerCollection to Layer[], starting at a particular Layer[] index.
		/// </summary>
		/// <param name="array">The one-dimensional Layer[] that is the destination of the Layers copied from the LayerCollection. 
		/// The Layer[] must have zero-based indexing.</param>
		/// <param name="arrayIndex">The zero-based index in array at which copying begins.</param>
		/// <exception cref="ObjectDisposedException">Throws an exception when collection has been disposed.</exception>
		public unsafe void CopyTo(Layer[] array,int arrayIndex)
		{
			// Disposal is checked before the arguments, so a disposed collection throws
			// ObjectDisposedException even when the arguments are invalid.
			if (IsDisposed)
			{
				throw new ObjectDisposedException("Cannot access disposed LayerCollection.");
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
			// Needs room for every element from arrayIndex on; for example, a length of 6 and
			// arrayIndex 4 fit at most 2 layers.
			if ((array.Length - arrayIndex) < this.Count)
			{
				throw new ArgumentException("The array is not large enough.", "array");
			}


			int i = 0;

			// Count is read once, so the copy covers the element count taken when the loop starts.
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
		public IEnumerator<Layer> GetEnumerator()
		{
			// The disposal check happens only when the enumerator is created, not on each step.
			if (IsDisposed)
			{
				throw new ObjectDisposedException("Cannot access disposed LayerCollection.");
			}

			return new ListEnumerator<Layer>(this);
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
		/// Debugger proxy that shows the layers as an array; it copies through CopyTo, so it throws
		/// when the collection is disposed.
		/// </summary>
		internal sealed class LayerCollection_DebugView
		{
			public LayerCollection_DebugView(LayerCollection coll)
			{
				coll_ = coll;
			}

			[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
			public Layer[] Items
			{
				get
				{
					Layer[] ret = new Layer[coll_.Count];
					coll_.CopyTo(ret, 0);
					return ret;
				}
			}

			private LayerCollection coll_;
		}
	}
}
