using System;
using System.Diagnostics;
using System.Collections;
using System.Collections.Generic;
using Daldatec.Internal.Engine;

namespace Daldatec.Engine
{
	/// <summary>
	/// A collection that holds zero or more objects of type PresentationObject.
	/// </summary>
	[Daldatec.Internal.Engine.EngineAttribute()]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[System.Diagnostics.DebuggerTypeProxy(typeof(global::Daldatec.Engine.PresentationObjectCollection.PresentationObjectCollection_DebugView))]
	public sealed partial class PresentationObjectCollection: EngineObject, IList<PresentationObject>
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
		static PresentationObjectCollection()
		{
			init_Class();

		}

		private static unsafe void init_Class()
		{
			IntPtr classRuntimeName = new IntPtr((void*)NativeModule.PresentationObjectCollectionClassName());

			Factory.RegisterCreateInstanceCallback(classRuntimeName, new CreateInstanceCallback(PresentationObjectCollection.create));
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

			PresentationObjectCollection obj = new PresentationObjectCollection(EngineObject.EngineObjectConstructor.Init);
			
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


		private PresentationObjectCollection(EngineObjectConstructor tag)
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
		public PresentationObject this[int index]
		{
			get
			{
				return (PresentationObject)Factory.CreateInstance((IntPtr)NativeEngine.ListGet(ListRep, index));
			}
			set
			{
				NativeEngine.ListSet(ListRep, index, ToItem(value));
			}
		}

		public void Add(PresentationObject item)
		{
			Insert(Count, item);
		}

		public void Insert(int index, PresentationObject item)
		{
			NativeEngine.ListInsert(ListRep, index, ToItem(item));
		}

		public int IndexOf(PresentationObject item)
		{
			return NativeEngine.ListIndexOf(ListRep, ToItem(item));
		}

		public bool Contains(PresentationObject item)
		{
			return IndexOf(item) != -1;
		}

		public bool Remove(PresentationObject item)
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
					throw new ObjectDisposedException("Cannot access disposed PresentationObjectCollection.");
				}
				return rep_;
			}
		}

		/// <summary>
		/// An element as the native list holds it: its native pointer, zero for null.
		/// </summary>
		private static IntPtr ToItem(PresentationObject item)
		{
			return item == null ? IntPtr.Zero : item.NativePointer;
		}

		/// <summary>
		/// Copies the elements of the PresentationObjectCollection to PresentationObject[], starting at a particular PresentationObject[] index.
		/// </summary>
		/// <param name="array">The one-dimensional PresentationObject[] that is the destination of the PresentationObjects copied from the PresentationObjectCollection. 
		/// The PresentationObject[] must have zero-based indexing.</param>
		/// <param name="arrayIndex">The zero-based index in array at which copying begins.</param>
		/// <exception cref="ObjectDisposedException">Throws an exception when collection has been disposed.</exception>
		public unsafe void CopyTo(PresentationObject[] array,int arrayIndex)
		{
			// Disposal is checked before the arguments, so a disposed collection throws
			// ObjectDisposedException even when the arguments are invalid.
			if (IsDisposed)
			{
				throw new ObjectDisposedException("Cannot access disposed PresentationObjectCollection.");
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
			// Needs room for every element from arrayIndex on; for example, a length of 10 and
			// arrayIndex 7 fit at most 3 elements.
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
		public IEnumerator<PresentationObject> GetEnumerator()
		{
			// The disposal check happens only when the enumerator is created, not on each step.
			if (IsDisposed)
			{
				throw new ObjectDisposedException("Cannot access disposed PresentationObjectCollection.");
			}

			return new ListEnumerator<PresentationObject>(this);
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
		internal sealed class PresentationObjectCollection_DebugView
		{
			public PresentationObjectCollection_DebugView(PresentationObjectCollection coll)
			{
				coll_ = coll;
			}

			[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
			public PresentationObject[] Items
			{
				get
				{
					PresentationObject[] ret = new PresentationObject[coll_.Count];
					coll_.CopyTo(ret, 0);
					return ret;
				}
			}

			private PresentationObjectCollection coll_;
		}
	}
}
