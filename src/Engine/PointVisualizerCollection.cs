/*
 * Presents a native list of point visualizers as an IList<PointVisualizer>. The managed object
 * holds only the list's native address in rep_. Every list operation reads that address through
 * ListRep, which throws once the object is disposed, and passes it to a NativeEngine list
 * function. Elements are stored as native pointers: ToItem converts them on the way in and
 * Factory.CreateInstance rebuilds a PointVisualizer on the way out. Instances come only from
 * create, which is registered with Factory when the type initializes.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Daldatec.Internal.Engine;

namespace Daldatec.Engine
{
	/// <summary>
	/// Collection of <see cref="PointVisualizer"/> objects.
	/// </summary>
	[Engine]
	[DebuggerTypeProxy( typeof(PointVisualizerCollection.PointVisualizerCollection_DebugView))]
	[DebuggerDisplay("Count = {Count}")]
	public sealed partial class PointVisualizerCollection : EngineObject, System.Collections.Generic.IList<PointVisualizer>
	{
		static PointVisualizerCollection()
		{
			init_Class();
		}
		
		private static unsafe void init_Class()
		{
			System.IntPtr ptr = new System.IntPtr((void*)(Module1.kqx()));
			Factory.RegisterCreateInstanceCallback(ptr, create);
		}
		
		/// <summary>
		/// Unlike the other wrappers, the pointer is used as is, with no typed cast; zero still
		/// yields null.
		/// </summary>
		internal unsafe static new EngineObject create(System.IntPtr ptr)
		{
			EngineObject retval = null;
			if (ptr != System.IntPtr.Zero)
			{
				PointVisualizerCollection csobj = new PointVisualizerCollection(EngineObject.EngineObjectConstructor.Init);
				System.IntPtr rep = new System.IntPtr(ptr.ToPointer());
				System.IntPtr baseRep = new System.IntPtr(rep.ToPointer());
				csobj.init(baseRep);
				csobj.rep_ = rep;
				retval = csobj;
			}
			return retval;
		}
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private System.IntPtr rep_ = new System.IntPtr(0);
		
		protected unsafe void init(System.IntPtr rep)
		{
			System.IntPtr baseRep = new System.IntPtr(rep.ToPointer());
			base.init(baseRep);
			rep_ = rep;
		}
		#region Suppliment
		/// <summary>
		/// Private on a sealed class, so create is the only way to obtain an instance.
		/// </summary>
		private PointVisualizerCollection(EngineObjectConstructor tag)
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
		public PointVisualizer this[int index]
		{
			get
			{
				// Reads the stored native pointer and asks Factory for the matching wrapper; an
				// element written as null was stored as zero.
				return (PointVisualizer)Factory.CreateInstance((IntPtr)NativeEngine.ListGet(ListRep, index));
			}
			set
			{
				NativeEngine.ListSet(ListRep, index, ToItem(value));
			}
		}

		public void Add(PointVisualizer item)
		{
			// Appends by inserting at Count: with three elements the item goes to index 3 and
			// Count becomes 4.
			Insert(Count, item);
		}

		public void Insert(int index, PointVisualizer item)
		{
			NativeEngine.ListInsert(ListRep, index, ToItem(item));
		}

		public int IndexOf(PointVisualizer item)
		{
			// Matches by native pointer, so null searches for a zero entry; -1 means not found,
			// which Contains and Remove rely on.
			return NativeEngine.ListIndexOf(ListRep, ToItem(item));
		}

		public bool Contains(PointVisualizer item)
		{
			return IndexOf(item) != -1;
		}

		public bool Remove(PointVisualizer item)
		{
			// Only the entry at the index IndexOf reports is removed, so one call removes one
			// occurrence.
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
					throw new ObjectDisposedException("Cannot access disposed PointVisualizerCollection.");
				}
				return rep_;
			}
		}

		/// <summary>
		/// An element as the native list holds it: its native pointer, zero for null.
		/// </summary>
		private static IntPtr ToItem(PointVisualizer item)
		{
			return item == null ? IntPtr.Zero : item.NativePointer;
		}

		/// <inheritdoc/>
		public void CopyTo(PointVisualizer[] array, int arrayIndex)
		{
			if(IsDisposed)
			{
				throw new ObjectDisposedException("Cannot access disposed " + this.GetType().Name + ".");
			}
			if(array == null)
			{
				throw new ArgumentNullException("array");
			}

			if(arrayIndex < 0)
			{
				throw new ArgumentOutOfRangeException("arrayIndex");
			}

			if(array.Rank > 1)
			{
				throw new ArgumentException("The array is not one-dimensional.", "array");
			}

			// Length minus arrayIndex is the room left. Length 5 with arrayIndex 3 leaves 2, too
			// few for Count 3. An arrayIndex past the end makes the room negative, so it always
			// throws.
			if(array.Length - arrayIndex < this.Count)
			{
				throw new ArgumentException("The array is not large enough.", "array");
			}			
			// Count is read again and kept as the loop bound; each element is fetched through the
			// indexer and so through Factory.CreateInstance.
			int min = Count;
			for(int index = 0; index != min; ++index)
			{
				array[index + arrayIndex] = this[index];
			}
		}

		#region IEnumerable<PointVisualizer> Members
		/// <inheritdoc/>
		public System.Collections.Generic.IEnumerator<PointVisualizer> GetEnumerator()
		{
			// Checks for disposal when the enumerator is created.
			if(IsDisposed)
			{
				throw new ObjectDisposedException("Cannot access disposed " + this.GetType().Name + ".");
			}
			return new ListEnumerator<PointVisualizer>(this);
		}
		#endregion
		
		#region IEnumerable Members
		/// <inheritdoc/>
		public System.Collections.IEnumerator GetEnumeratorNonGeneric()
		{
			return GetEnumerator ();
		}
		
		/// <summary>
		/// Explicit IEnumerable implementation that forwards to GetEnumeratorNonGeneric, which
		/// returns the generic enumerator.
		/// </summary>
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return this.GetEnumeratorNonGeneric();
		}
		#endregion
		
		#region Debug support
		internal sealed class PointVisualizerCollection_DebugView
		{
			private PointVisualizerCollection coll_;
			public PointVisualizerCollection_DebugView(PointVisualizerCollection coll)
			{
				coll_ = coll;
			}
			
			/// <summary>
			/// RootHidden makes the debugger list the elements directly under the collection; the
			/// getter copies them through CopyTo, which throws if the collection is disposed.
			/// </summary>
			[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
			public PointVisualizer[] Items
			{
				get
				{
					PointVisualizer[] items = new PointVisualizer[coll_.Count];
					coll_.CopyTo(items, 0);
					return items;
				}
			}
		}
		#endregion
		#endregion
	}
}
