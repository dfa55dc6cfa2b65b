using System;
using System.Diagnostics;
using System.Collections;
using System.Collections.Generic;
using Daldatec.Internal.Engine;

namespace Daldatec.Engine
{
/// <summary>
/// Holds a collection of <see cref="Operator">Operators</see>.
/// </summary>
/// <seealso cref="Operator"/>
[DebuggerDisplay("Count = {Count}")]
[DebuggerTypeProxy (typeof (OperatorCollection.OperatorCollection_DebugView))]
[Engine]
public sealed partial class OperatorCollection : EngineObject, IList<Operator>
{
	/// <summary>
	/// Native object this wrapper stands for; set by init and again by create to the same address.
	/// </summary>
	[DebuggerBrowsable (DebuggerBrowsableState.Never)]
	private IntPtr rep_;

	/// <summary>
	/// Registers the create callback the first time the type is touched, so the factory can map
	/// native objects of this subclass type to this wrapper.
	/// </summary>
	unsafe static OperatorCollection ()
	{
		init_Class ();
	}

	private unsafe static void init_Class ()
	{
		IntPtr type = new IntPtr (NativeMethods.camOperatorCollection_GetSubclassType ());
		Factory.RegisterCreateInstanceCallback (type, new CreateInstanceCallback (create));
	}

/// <summary>
/// Factory callback: wraps a native pointer in a new OperatorCollection. A zero pointer yields null
/// rather than a wrapper. Each call makes a fresh wrapper; no instance map is kept for collections.
/// </summary>
internal unsafe static EngineObject create (IntPtr ptr)
				{
            if (ptr == IntPtr.Zero)
                return null;
			OperatorCollection x = new OperatorCollection (EngineObjectConstructor.Init);
			IntPtr rep;
			IntPtr orig = new IntPtr (ptr.ToPointer ());
			rep = new IntPtr (orig.ToPointer ());
			// init must run before rep_ is assigned here, since init sets up the base wrapper
			// first.
			x.init (rep);
			x.rep_ = orig;
			return x;
				}
	/// <summary>
	/// Passes the pointer to the base wrapper before keeping it locally, so base state exists
	/// before this level's field.
	/// </summary>
	protected unsafe void init (IntPtr rep)
		{
		IntPtr r = new IntPtr (rep.ToPointer ());
		base.init (r);
		rep_ = rep;
		}
	private OperatorCollection (EngineObjectConstructor tag)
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
	public Operator this[int index]
	{
		get
		{
			return (Operator)Factory.CreateInstance ((IntPtr)NativeEngine.ListGet (ListRep, index));
		}
		set
		{
			NativeEngine.ListSet (ListRep, index, ToItem (value));
		}
	}

	public void Add (Operator item)
	{
		Insert (Count, item);
	}

	public void Insert (int index, Operator item)
	{
		NativeEngine.ListInsert (ListRep, index, ToItem (item));
	}

	public int IndexOf (Operator item)
	{
		return NativeEngine.ListIndexOf (ListRep, ToItem (item));
	}

	public bool Contains (Operator item)
	{
		return IndexOf (item) != -1;
	}

	public bool Remove (Operator item)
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
				throw new ObjectDisposedException ("Cannot access disposed OperatorCollection.");
			}
			return rep_;
		}
	}

	/// <summary>
	/// An element as the native list holds it: its native pointer, zero for null.
	/// </summary>
	private static IntPtr ToItem (Operator item)
	{
		return item == null ? IntPtr.Zero : item.NativePointer;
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
	public void CopyTo (Operator[] array, int arrayIndex)
	{
		// Checked before anything else so a disposed collection fails with
		// ObjectDisposedException, not an argument error.
		if (IsDisposed)
            throw new ObjectDisposedException ("Cannot access disposed OperatorCollection.");
		if (array == null)
			throw new ArgumentNullException ("array");
		if (arrayIndex < 0)
			throw new ArgumentOutOfRangeException ("arrayIndex");
		if (array.Rank != 1)
			throw new ArgumentException ("The array is not one-dimensional.", "array");
		// Subtraction form avoids overflow of arrayIndex + Count. Example: Length 5, arrayIndex 3,
		// Count 3 gives 2 < 3, so it throws.
		if (array.Length - arrayIndex < Count)
			throw new ArgumentException ("The array is not large enough.", "array");
		int i;
		// Count is read once; the loop copies that many items even if the native collection
		// changes meanwhile.
		int count = Count;
		for (i = 0; i != count; i++)
			array[i + arrayIndex] = this[i];
	}

	/// <summary>
	/// Returns an enumerator that iterates through the collection.
	/// </summary>
	/// <returns>An enumerator that can be used to iterate through the collection.</returns>
	public IEnumerator<Operator> GetEnumerator ()
	{
		if (IsDisposed)
            throw new ObjectDisposedException ("Cannot access disposed OperatorCollection.");
		// Throws on a disposed collection at creation time; what the enumerator does after a later
		// dispose depends on ListEnumerator.
		return new ListEnumerator<Operator> (this);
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
	/// Debugger proxy that shows the items as a flat array; reading it calls Count and CopyTo, so
	/// it throws on a disposed collection.
	/// </summary>
	internal sealed class OperatorCollection_DebugView
	{
		private OperatorCollection coll_;

		public OperatorCollection_DebugView (OperatorCollection coll)
		{
			coll_ = coll;
		}

		[DebuggerBrowsable (DebuggerBrowsableState.RootHidden)]
		public Operator[] Items
		{
			get {
				var items = new Operator[coll_.Count];
				coll_.CopyTo (items, 0);
				return items;
			}
		}
	}
}
}
