using System;
using System.Diagnostics;
using System.Collections;
using System.Collections.Generic;
using Daldatec.Internal.Engine;

namespace Daldatec.Engine
{
/// <summary>
/// Holds a collection of <see cref="LevelOfDetail"/> objects.
/// </summary>
/// <seealso cref="LevelOfDetail"/>
/// <seealso cref="LevelOfDetailOperator"/>
[DebuggerDisplay("Count = {Count}")]
[DebuggerTypeProxy (typeof (LevelOfDetailCollection.LevelOfDetailCollection_DebugView))]
[Engine]
public sealed partial class LevelOfDetailCollection : EngineObject, IList<LevelOfDetail>
{
	[DebuggerBrowsable (DebuggerBrowsableState.Never)]
	private IntPtr rep_;

	unsafe static LevelOfDetailCollection ()
	{
		init_Class ();
	}

	private unsafe static void init_Class ()
	{
		IntPtr type = new IntPtr (NativeMethods.camLevelOfDetailCollection_GetSubclassType ());
		Factory.RegisterCreateInstanceCallback (type, new CreateInstanceCallback (create));
	}

/// <summary>
/// Factory callback; a zero pointer gives null, any other pointer a new wrapper each call.
/// </summary>
internal unsafe static EngineObject create (IntPtr ptr)
				{
            if (ptr == IntPtr.Zero)
                return null;
			LevelOfDetailCollection x = new LevelOfDetailCollection (EngineObjectConstructor.Init);
			IntPtr rep;
			IntPtr orig = new IntPtr (ptr.ToPointer ());
			rep = new IntPtr (orig.ToPointer ());
			x.init (rep);
			x.rep_ = orig;
			return x;
				}
	/// <summary>
	/// Base wrapper is initialised first, then the local pointer is kept.
	/// </summary>
	protected unsafe void init (IntPtr rep)
		{
		IntPtr r = new IntPtr (rep.ToPointer ());
		base.init (r);
		rep_ = rep;
		}
	private LevelOfDetailCollection (EngineObjectConstructor tag)
		: base (tag)
	{
	}

	/// <summary>
	/// The number of elements in the native list.
	/// </summary>
	public int Count
	{
		get
		{
			return NativeEngine.ListCount (ListRep);
		}
	}

	/// <summary>
	/// The element at index; an index outside 0..Count-1 throws ArgumentOutOfRangeException.
	/// </summary>
	public LevelOfDetail this[int index]
	{
		get
		{
			return (LevelOfDetail)NativeEngine.ListGet (ListRep, index);
		}
		set
		{
			NativeEngine.ListSet (ListRep, index, value);
		}
	}

	public void Add (LevelOfDetail item)
	{
		Insert (Count, item);
	}

	public void Insert (int index, LevelOfDetail item)
	{
		NativeEngine.ListInsert (ListRep, index, item);
	}

	public int IndexOf (LevelOfDetail item)
	{
		return NativeEngine.ListIndexOf (ListRep, item);
	}

	public bool Contains (LevelOfDetail item)
	{
		return IndexOf (item) != -1;
	}

	public bool Remove (LevelOfDetail item)
	{
		int index = IndexOf (item);
		if (index == -1)
		{
			return false;
		}
		RemoveAt (index);
		return true;
	}

	public void RemoveAt (int index)
	{
		NativeEngine.ListRemoveAt (ListRep, index);
	}

	public void Clear ()
	{
		NativeEngine.ListClear (ListRep);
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
				throw new ObjectDisposedException ("Cannot access disposed LevelOfDetailCollection.");
			}
			return rep_;
		}
	}

	/// <summary>
	/// Copies the elements of the collection to an array.
	/// </summary>
	/// <param name="array">Array that serves as the target of the copy operation.</param>
	/// <param name="arrayIndex">Zero-based index in the target specifying where the first copied element should be stored.</param>
	/// <exception cref="ArgumentNullException">
	/// <i>array</i> is <see langword="null" />.
	/// </exception>
	/// <exception cref="ArgumentOutOfRangeException">
	/// <i>arrayIndex</i> is out of the target's bounds.
	/// </exception>
	/// <exception cref="ArgumentException">
	/// The number of elements in the collection is greater than the available space from <i>arrayIndex</i> to the end of the target array, or the target array is not one-dimensional.
	/// </exception>
	public void CopyTo (LevelOfDetail[] array, int arrayIndex)
	{
		// Disposal is checked before the argument checks.
		if (IsDisposed)
            throw new ObjectDisposedException ("Cannot access disposed LevelOfDetailCollection.");
		if (array == null)
			throw new ArgumentNullException ("array");
		if (arrayIndex < 0)
			throw new ArgumentOutOfRangeException ("arrayIndex");
		if (array.Rank != 1)
			throw new ArgumentException ("The array is not one-dimensional.", "array");
		// Written as a subtraction so a large arrayIndex cannot overflow. Example: Length 4,
		// arrayIndex 2, Count 3 gives 2 < 3, which throws.
		if (array.Length - arrayIndex < Count)
			throw new ArgumentException ("The array is not large enough.", "array");
		int i;
		// Count is fetched once and the loop copies exactly that many items.
		int count = Count;
		for (i = 0; i != count; i++)
		{
			LevelOfDetail item = this[i];
			array[i + arrayIndex] = item;
		}
	}

	/// <summary>
	/// Returns an enumerator that iterates through the collection.
	/// </summary>
	/// <returns>An enumerator that can be used to iterate through the collection.</returns>
	public IEnumerator<LevelOfDetail> GetEnumerator ()
	{
		if (IsDisposed)
            throw new ObjectDisposedException ("Cannot access disposed LevelOfDetailCollection.");
		// Throws ObjectDisposedException once the collection is disposed.
		return new ListEnumerator<LevelOfDetail> (this);
	}

	/// <summary>
	/// Returns an enumerator that iterates through the collection.
	/// </summary>
	/// <returns>An enumerator that can be used to iterate through the collection.</returns>
	public IEnumerator GetEnumeratorNonGeneric ()
	{
		return GetEnumerator();
	}

	IEnumerator IEnumerable.GetEnumerator ()
	{
		return this.GetEnumeratorNonGeneric();
	}

	/// <summary>
	/// Debugger proxy; its Items getter copies the whole collection through Count and CopyTo, so it
	/// fails on a disposed collection.
	/// </summary>
	internal sealed class LevelOfDetailCollection_DebugView
	{
		private LevelOfDetailCollection coll_;

		public LevelOfDetailCollection_DebugView (LevelOfDetailCollection coll)
		{
			coll_ = coll;
		}

		[DebuggerBrowsable (DebuggerBrowsableState.RootHidden)]
		public LevelOfDetail[] Items
		{
			get {
				var items = new LevelOfDetail[coll_.Count];
				coll_.CopyTo (items, 0);
				return items;
			}
		}
	}
}
}
