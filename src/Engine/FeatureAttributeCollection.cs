using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;

namespace Daldatec.Engine {
[DebuggerTypeProxy(typeof(FeatureAttributeCollection.FeatureAttributeCollection_DebugView))]
[DebuggerDisplay("Count = {Count}")]
[Daldatec.Internal.Engine.Engine]
public sealed partial class FeatureAttributeCollection : EngineObject, System.Collections.Generic.IList<FeatureAttribute> {
	[DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
	private IntPtr rep_;

	/// <summary>
	/// Debugger proxy that shows the elements as a flat array, so the debugger reads them through
	/// Count and CopyTo instead of the native handle.
	/// </summary>
	internal sealed class FeatureAttributeCollection_DebugView {
		FeatureAttributeCollection coll_;

		public FeatureAttributeCollection_DebugView(FeatureAttributeCollection coll) {
			coll_ = coll;
		}

		/// <summary>
		/// RootHidden makes the items appear directly under the collection instead of under an
		/// "Items" node.
		/// </summary>
		[DebuggerBrowsableAttribute(DebuggerBrowsableState.RootHidden)]
		public FeatureAttribute[] Items {
			get {
				// A fresh snapshot on every evaluation; an empty collection yields an empty array.
				FeatureAttribute[] tmp = new FeatureAttribute[coll_.Count];
				coll_.CopyTo(tmp, 0);
				return tmp;
			}
		}
	}

	/// <summary>
	/// The static constructor registers the factory callback before any instance is used, so native
	/// objects of this class ID can be wrapped.
	/// </summary>
	static unsafe FeatureAttributeCollection() {
		init_Class();
	}

	private static unsafe void init_Class() {
		IntPtr cid = new IntPtr((void*) CamFeatureAttributeCollection_GetClassID());
		Daldatec.Internal.Engine.Factory.RegisterCreateInstanceCallback(cid, create);
	}

/// <summary>
/// Factory callback: wraps a native pointer in a new managed object. A null pointer yields null
/// rather than a wrapper around nothing.
/// </summary>
internal static unsafe EngineObject create(IntPtr ptr) {
	if (ptr == IntPtr.Zero) return null;
	FeatureAttributeCollection retval;
	IntPtr rep;
	retval = new FeatureAttributeCollection(EngineObjectConstructor.Init);
	IntPtr nativePtr = new IntPtr(ptr.ToPointer());
	rep = nativePtr;
	IntPtr basePtr = new IntPtr(rep.ToPointer());
	// init stores the handle in the base and in rep_, so the assignment after it sets rep_ to the
	// same value again.
	retval.init(basePtr);
	retval.rep_ = rep;
	return retval;
}

	/// <summary>
	/// This method is not part of the Daldatec Engine API.
	/// It implements functionality required by the Daldatec Engine
	/// implementation of the FeatureAttributeCollection class. 
	/// </summary>
	protected unsafe void init(IntPtr rep) {
		IntPtr locrep = (IntPtr) rep;
		base.init((IntPtr) locrep);
		rep_ = rep;
	}

	private FeatureAttributeCollection(EngineObjectConstructor tag) : base(tag) {
	}

	/// <summary>
	/// The number of elements in the native list.
	/// </summary>
	public int Count {
		get {
			return NativeEngine.ListCount(ListRep);
		}
	}

	/// <summary>
	/// The element at index; an index outside 0..Count-1 throws ArgumentOutOfRangeException.
	/// </summary>
	public FeatureAttribute this[int index] {
		get {
			return (FeatureAttribute)Daldatec.Internal.Engine.Factory.CreateInstance((IntPtr)NativeEngine.ListGet(ListRep, index));
		}
		set {
			NativeEngine.ListSet(ListRep, index, ToItem(value));
		}
	}

	public void Add(FeatureAttribute item) {
		Insert(Count, item);
	}

	public void Insert(int index, FeatureAttribute item) {
		NativeEngine.ListInsert(ListRep, index, ToItem(item));
	}

	public int IndexOf(FeatureAttribute item) {
		return NativeEngine.ListIndexOf(ListRep, ToItem(item));
	}

	public bool Contains(FeatureAttribute item) {
		return IndexOf(item) != -1;
	}

	public bool Remove(FeatureAttribute item) {
		int index = IndexOf(item);
		if (index == -1) {
			return false;
		}
		RemoveAt(index);
		return true;
	}

	public void RemoveAt(int index) {
		NativeEngine.ListRemoveAt(ListRep, index);
	}

	public void Clear() {
		NativeEngine.ListClear(ListRep);
	}

	public bool IsReadOnly {
		get {
			return false;
		}
	}

	/// <summary>
	/// The native list; throws once the collection is disposed.
	/// </summary>
	private IntPtr ListRep {
		get {
			if (IsDisposed) {
				throw new ObjectDisposedException("Cannot access disposed FeatureAttributeCollection.");
			}
			return rep_;
		}
	}

	/// <summary>
	/// An element as the native list holds it: its native pointer, zero for null.
	/// </summary>
	private static IntPtr ToItem(FeatureAttribute item) {
		return item == null ? IntPtr.Zero : item.NativePointer;
	}

/**
* Copies the elements from this collection to an array, starting at a specific array index.
* @param array The one-dimensional array that receives the copies.
* @param arrayIndex The zero-based index in the array at which copying begins.
* @exception ArgumentNullException The argument array is a null array.
* @exception ArgumentException The argument array is empty or does not have sufficient capacity.
*/
public void CopyTo(FeatureAttribute[] array, int arrayIndex) {
if (IsDisposed)
	throw new ObjectDisposedException("Cannot access disposed FeatureAttributeCollection.");

// The checks run in a fixed order, so a null array is reported before a bad index and the index
// before capacity.
if (array == null)
	throw new ArgumentNullException("array");
else if (arrayIndex < 0)
	throw new ArgumentOutOfRangeException("arrayIndex");
else if (array.Rank != 1)
	throw new ArgumentException("The array is not one-dimensional.", "array");
else if (array.Length - arrayIndex < Count)
	throw new ArgumentException("The array is not large enough.", "array");

// Count is read once, so the loop bound stays fixed during the copy.
for (int i = 0, cnt = Count;  i < cnt;  ++i)
	array[i + arrayIndex] = this[i];
}

/**
*	Returns an IEnumerator that can iterate through all elements in this collection.
* @return An IEnumerator object positioned before the first element in this collection.
*/
public IEnumerator<FeatureAttribute> GetEnumerator() {
	if (IsDisposed)
		throw new ObjectDisposedException("Cannot access disposed FeatureAttributeCollection.");

	return new Daldatec.Internal.Engine.ListEnumerator<FeatureAttribute>(this);
}

/**
*	Returns an IEnumerator that can iterate through all elements in this collection.
* @return An IEnumerator object positioned before the first element in this collection.
*/
public IEnumerator GetEnumeratorNonGeneric() {
	return (IEnumerator) GetEnumerator();
}

/// <summary>
/// The explicit non-generic IEnumerable implementation sends callers to the same enumerator as the
/// generic one.
/// </summary>
IEnumerator IEnumerable.GetEnumerator() {
	return this.GetEnumeratorNonGeneric();
}

}} // Daldatec.Engine
