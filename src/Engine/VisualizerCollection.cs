using System;
using System.Diagnostics;
using System.Collections;
using System.Collections.Generic;
using Daldatec.Internal.Engine;

namespace Daldatec.Engine
{
	/// <summary>
	/// A collection that holds zero or more objects of type Visualizer.
	/// </summary>
	[Daldatec.Internal.Engine.EngineAttribute()]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[System.Diagnostics.DebuggerTypeProxy(typeof(global::Daldatec.Engine.VisualizerCollection.VisualizerCollection_DebugView))]
	public sealed partial class VisualizerCollection: EngineObject, IList<Visualizer>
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
		static VisualizerCollection()
		{
			init_Class();

		}

		private static unsafe void init_Class()
		{
			IntPtr classRuntimeName = new IntPtr((void*)NativeModule.VisualizerCollectionClassName());

			Factory.RegisterCreateInstanceCallback(classRuntimeName, new CreateInstanceCallback(VisualizerCollection.create));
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

			VisualizerCollection obj = new VisualizerCollection(EngineObject.EngineObjectConstructor.Init);
			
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


		private VisualizerCollection(EngineObjectConstructor tag)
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
		public Visualizer this[int index]
		{
			get
			{
				return (Visualizer)Factory.CreateInstance((IntPtr)NativeEngine.ListGet(ListRep, index));
			}
			set
			{
				NativeEngine.ListSet(ListRep, index, ToItem(value));
			}
		}

		public void Add(Visualizer item)
		{
			Insert(Count, item);
		}

		public void Insert(int index, Visualizer item)
		{
			NativeEngine.ListInsert(ListRep, index, ToItem(item));
		}

		public int IndexOf(Visualizer item)
		{
			return NativeEngine.ListIndexOf(ListRep, ToItem(item));
		}

		public bool Contains(Visualizer item)
		{
			return IndexOf(item) != -1;
		}

		public bool Remove(Visualizer item)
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
					throw new ObjectDisposedException("Cannot access disposed VisualizerCollection.");
				}
				return rep_;
			}
		}

		/// <summary>
		/// An element as the native list holds it: its native pointer, zero for null.
		/// </summary>
		private static IntPtr ToItem(Visualizer item)
		{
			return item == null ? IntPtr.Zero : item.NativePointer;
		}

		/// <summary>
		/// Copies the elements of the VisualizerCollection to Visualizer[], starting at a particular Visualizer[] index.
		/// </summary>
		/// <param name="array">The one-dimensional Visualizer[] that is the destination of the Visualizers copied from the VisualizerCollection. 
		/// The Visualizer[] must have zero-based indexing.</param>
		/// <param name="arrayIndex">The zero-based index in array at which copying begins.</param>
		/// <exception cref="ObjectDisposedException">Throws an exception when collection has been disposed.</exception>
		public unsafe void CopyTo(Visualizer[] array,int arrayIndex)
		{
			// Disposal is checked before the arguments, so a disposed collection throws
			// ObjectDisposedException even when the arguments are invalid.
			if (IsDisposed)
			{
				throw new ObjectDisposedException("Cannot access disposed VisualizerCollection.");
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
			// Needs room for every element from arrayIndex on; for example, a length of 4 and
			// arrayIndex 1 fit at most 3 elements.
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
		public IEnumerator<Visualizer> GetEnumerator()
		{
			// The disposal check happens only when the enumerator is created, not on each step.
			if (IsDisposed)
			{
				throw new ObjectDisposedException("Cannot access disposed VisualizerCollection.");
			}

			return new ListEnumerator<Visualizer>(this);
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
		/// Debugger proxy that shows the elements as an array; it copies through CopyTo, so it
		/// throws when the collection is disposed.
		/// </summary>
		internal sealed class VisualizerCollection_DebugView
		{
			public VisualizerCollection_DebugView(VisualizerCollection coll)
			{
				coll_ = coll;
			}

			[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
			public Visualizer[] Items
			{
				get
				{
					Visualizer[] ret = new Visualizer[coll_.Count];
					coll_.CopyTo(ret, 0);
					return ret;
				}
			}

			private VisualizerCollection coll_;
		}
	}
}
