/*
 * Presents a native list of TileLayer3DResolution values as a mutable IList. Each list member
 * reads the pointer through ListRep, which throws ObjectDisposedException once the object is
 * disposed, and forwards to the matching NativeEngine.List call. Add, Contains and Remove are
 * built on Insert, IndexOf and RemoveAt. A nested debug view copies the items into an array for
 * the debugger. The factory calls create under the type id from Module1.kta, and each call wraps
 * the pointer in a new collection.
 */
#pragma warning disable 1591

namespace Daldatec.Engine
{
	using System;
	using System.Diagnostics;

	[global::Daldatec.Internal.Engine.Engine()]
	[global::System.Diagnostics.DebuggerDisplayAttribute("Count = {Count}")]
	[global::System.Diagnostics.DebuggerTypeProxyAttribute(typeof(TileLayer3DResolutionCollection_DebugView))]
	public sealed partial class TileLayer3DResolutionCollection : global::Daldatec.Engine.EngineObject, global::System.Collections.Generic.IList<TileLayer3DResolution>
	{
		#region Methods

		private TileLayer3DResolutionCollection(EngineObjectConstructor tag)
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
		public TileLayer3DResolution this[int index]
		{
			get
			{
				return (TileLayer3DResolution)NativeEngine.ListGet(ListRep, index);
			}
			set
			{
				NativeEngine.ListSet(ListRep, index, value);
			}
		}

		public void Add(TileLayer3DResolution item)
		{
			// Inserting at Count appends: with three items, the new one lands at index 3.
			Insert(Count, item);
		}

		public void Insert(int index, TileLayer3DResolution item)
		{
			NativeEngine.ListInsert(ListRep, index, item);
		}

		public int IndexOf(TileLayer3DResolution item)
		{
			return NativeEngine.ListIndexOf(ListRep, item);
		}

		public bool Contains(TileLayer3DResolution item)
		{
			// IndexOf reports a miss as -1, so any other result means the item is present.
			return IndexOf(item) != -1;
		}

		public bool Remove(TileLayer3DResolution item)
		{
			int index = IndexOf(item);
			if (index == -1)
			{
				return false;
			}
			// Only the index IndexOf reports is removed, so if the item appears more than once the
			// other copies stay.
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
				// Always false, because every mutating member forwards to the native list.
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
					throw new ObjectDisposedException("Cannot access disposed TileLayer3DResolutionCollection.");
				}
				return rep_;
			}
		}

		public void CopyTo(TileLayer3DResolution[] array, int arrayIndex)
		{
			if (IsDisposed)
			{
				throw new global::System.ObjectDisposedException("Cannot access disposed TileLayer3DResolutionCollection.");
			}

			if (array == null)
			{
				throw new global::System.ArgumentNullException("array");
			}

			if (arrayIndex < 0)
			{
				throw new global::System.ArgumentOutOfRangeException("arrayIndex");
			}

			if (array.Rank != 1)
			{
				throw new System.ArgumentException("The array is not one-dimensional.", "array");
			}

			// Room check: with an array of length 5, arrayIndex 3 and Count 3, the available room
			// is 5 - 3 = 2, which is less than 3, so this throws before anything is copied.
			if (array.Length - arrayIndex < Count)
			{
				throw new System.ArgumentException("The array is not large enough.", "array");
			}

			int i = 0;
			int n = Count;

			// The guard skips the do-while for an empty list. Each pass reads this[i], so every
			// element costs one native get.
			if (0 != n)
				do
				{
					array[i + arrayIndex] = this[i];
					i = i + 1;
				} while (i != n);
		}

		public global::System.Collections.Generic.IEnumerator<TileLayer3DResolution> GetEnumerator()
		{
			if (IsDisposed)
			{
				throw new global::System.ObjectDisposedException("Cannot access disposed TileLayer3DResolutionCollection.");
			}

			// The disposed check runs here, when the enumerator is made; the enumerator receives
			// the collection itself.
			return new global::Daldatec.Internal.Engine.ListEnumerator<TileLayer3DResolution>(this);
		}

		public global::System.Collections.IEnumerator GetEnumeratorNonGeneric()
		{
			return GetEnumerator();
		}

		System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator()
		{
			return this.GetEnumeratorNonGeneric();
		}


		#endregion // Methods

		#region Class Members

		#region Methods

		static TileLayer3DResolutionCollection()
		{
			init_Class();
		}

		static unsafe void init_Class()
		{
			var TypeId = new global::System.IntPtr((void*)Module1.kta());

			Daldatec.Internal.Engine.Factory.RegisterCreateInstanceCallback(TypeId, create);
		}

		internal static unsafe global::Daldatec.Engine.EngineObject create(System.IntPtr ptr)
		{
			if (ptr == System.IntPtr.Zero)
			{
				return null;
			}

			global::Daldatec.Engine.TileLayer3DResolutionCollection result = new global::Daldatec.Engine.TileLayer3DResolutionCollection(EngineObject.EngineObjectConstructor.Init);

			// loc1, loc2 and loc3 all carry ptr's address, so init and rep_ both hold it.
			IntPtr loc1 = new global::System.IntPtr(ptr.ToPointer());
			IntPtr loc2 = loc1;
			IntPtr loc3 = new global::System.IntPtr(loc2.ToPointer());

			result.init(loc3);
			result.rep_ = loc2;

			return result;
		}

		#endregion // Methods

		#region Types

		internal sealed class TileLayer3DResolutionCollection_DebugView
		{
			#region Constructors

			public TileLayer3DResolutionCollection_DebugView(global::Daldatec.Engine.TileLayer3DResolutionCollection coll)
			{
				this.coll_ = coll;
			}

			#endregion // Constructors

			#region Properties

			[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.RootHidden)]
			public TileLayer3DResolution[] Items
			{
				get
				{
					// The array is sized from Count just before CopyTo, which reads Count again
					// for its room check and its loop.
					TileLayer3DResolution[] items = new TileLayer3DResolution[coll_.Count];
					coll_.CopyTo(items, 0);
					return items;
				}
			}

			#endregion // Properties

			#region Fields

			private global::Daldatec.Engine.TileLayer3DResolutionCollection coll_;

			#endregion // Fields

		}

		#endregion // Types

		#endregion // Class Members

		#region Instance Members

		#region Methods

		/// <summary>
		/// Hides the base init: the base chain gets the pointer first, then rep_ keeps it for
		/// ListRep.
		/// </summary>
		protected new unsafe void init(System.IntPtr rep)
		{
			var loc1 = new global::System.IntPtr(rep.ToPointer());

			base.init(loc1);
			this.rep_ = rep;
		}

		#endregion // Methods

		#region Properties

		#endregion // Properties

		#region Fields

		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.IntPtr rep_;

		#endregion // Fields

		#endregion // Instance Members

	}
}
#pragma warning restore 1591
