/*
 * Exposes a native attribute table as an IDictionary keyed by Atom. Every operation goes through
 * the map wrapper returned by NativeAttributes.Map<uint>(rep_), which uses the atom's uint value
 * as the key and wraps stored objects in AttributeValue. The static constructor registers a
 * factory callback so that native pointers of this class are wrapped as AttributeSet. init stores
 * the pointer and reports the native size to the garbage collector, and FinalRelease undoes that
 * report. Keys, Values and enumeration return snapshot lists. Each accessor that reaches the map
 * checks IsDisposed first and throws ObjectDisposedException.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace Daldatec.Engine {
  /// <summary>
  /// Represents a set of key/value attributes.
  /// </summary>
  #region AttributeSet
  [Daldatec.Internal.Engine.EngineAttribute()]
  [System.Diagnostics.DebuggerTypeProxy( typeof(AttributeSet.AttributeSet_DebugView) )]
  [System.Diagnostics.DebuggerDisplay("Count = {Count}")]
  public sealed partial class AttributeSet: EngineObject, IDictionary<Atom, AttributeValue> {
    #region Fields
    /// <summary>
    /// Native pointer to the attribute table. init sets it, and it is passed to
    /// NativeAttributes.Map on each access.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private IntPtr rep_;
    /// <summary>
    /// Size returned by attributeset_memory_size and handed to GC.AddMemoryPressure. FinalRelease
    /// removes the same amount, so the two calls must see the same value; a zero or negative size
    /// skips both.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private long mem_;
    #endregion	// Fields

    #region Constructors
    /// <summary>
    /// Runs once, on the first use of the type, so the factory registration happens before the
    /// first instance exists.
    /// </summary>
    static AttributeSet() {
      init_Class();
    }

    /// <summary>
    /// Looks up the native class handle and registers create as the callback Factory uses for that
    /// handle.
    /// </summary>
    private static unsafe void init_Class() {
      IntPtr classPtr = new IntPtr( attributeset_class() );
      Daldatec.Internal.Engine.Factory.RegisterCreateInstanceCallback(classPtr, new Daldatec.Internal.Engine.CreateInstanceCallback(create));
    }

    /// <summary>
    /// Builds a wrapper with no native pointer yet. create calls init right after, so this
    /// constructor is not used on its own.
    /// </summary>
    private AttributeSet(EngineObject.EngineObjectConstructor a): base(a) {
    }

    /// <summary>
    /// Factory callback that wraps an existing native attribute set pointer in a new AttributeSet.
    /// </summary>
    internal static EngineObject create(IntPtr ptr) {
      AttributeSet engine_object = new AttributeSet(EngineObject.EngineObjectConstructor.Init);
      engine_object.init(ptr);
      return engine_object;
    }

    /// <summary>
    /// The base object is bound before rep_ and the size are stored, and the memory pressure is
    /// reported last.
    /// </summary>
    protected unsafe void init(IntPtr rep) {
      base.init(rep );
      rep_ = rep;
      mem_ = attributeset_memory_size( (Daldatec.Internal.Engine.CamAttributeSet*) rep.ToPointer() );
      if (0 < mem_)
        GC.AddMemoryPressure(mem_);
    }

    /// <summary>
    /// Balances init by removing exactly the pressure that was added.
    /// </summary>
    protected sealed override void FinalRelease() {
      if (0 < mem_)
        GC.RemoveMemoryPressure(mem_);
    }
    #endregion	// Constructors

    #region interface IDictionary<Atom, AttributeValue>
    public int Count {
      get {
        if (base.IsDisposed)
          throw new ObjectDisposedException("Cannot access disposed " + "AttributeSet" + ".");
        return NativeAttributes.Map<uint>(rep_).Count;
      }
    }

    /// <summary>
    /// Always false, because every mutating member writes straight to the native map.
    /// </summary>
    public bool IsReadOnly {
      get {
        return false;
      }
    }

    public ICollection<Atom> Keys {
      get {
        if (base.IsDisposed)
          throw new ObjectDisposedException("Cannot access disposed " + "AttributeSet" + ".");
        // Builds a new list on each call, so the result is a copy. Adding to or removing from it
        // does not change the set, and later changes to the set do not show up in it.
        List<Atom> keys = new List<Atom>();
        foreach (uint key in NativeAttributes.Map<uint>(rep_).Keys)
          keys.Add(new Atom(key));
        return keys;
      }
    }

    public ICollection<AttributeValue> Values {
      get {
        if (base.IsDisposed)
          throw new ObjectDisposedException("Cannot access disposed " + "AttributeSet" + ".");
        // Uses the same snapshot approach as Keys, wrapping each native value object in a fresh
        // AttributeValue.
        List<AttributeValue> values = new List<AttributeValue>();
        foreach (object value in NativeAttributes.Map<uint>(rep_).Values)
          values.Add(new AttributeValue(value));
        return values;
      }
    }

    /// <summary>
    /// Reading a missing key throws KeyNotFoundException; writing adds or overwrites.
    /// </summary>
    public AttributeValue this[Atom key] {
      get {
        // Delegates to TryGetValue, which also performs the disposed check.
        AttributeValue value;
        if (!TryGetValue(key, out value))
          throw new KeyNotFoundException();
        return value;
      }
      set {
        if (base.IsDisposed)
          throw new ObjectDisposedException("Cannot access disposed " + "AttributeSet" + ".");
        // value.Value is the object stored in the native map under the atom's uint key.
        NativeAttributes.Map<uint>(rep_)[key.atom_] = value.Value;
      }
    }

    public void Clear() {
      if (base.IsDisposed)
        throw new ObjectDisposedException("Cannot access disposed " + "AttributeSet" + ".");
      NativeAttributes.Map<uint>(rep_).Clear();
    }

    public bool ContainsKey(Atom key) {
      if (base.IsDisposed)
        throw new ObjectDisposedException("Cannot access disposed " + "AttributeSet" + ".");
      return NativeAttributes.Map<uint>(rep_).ContainsKey(key.atom_);
    }

    public bool TryGetValue(Atom key, out AttributeValue value) {
      if (base.IsDisposed)
        throw new ObjectDisposedException("Cannot access disposed " + "AttributeSet" + ".");
      object data;
      // On a miss, the out value becomes default(AttributeValue) and false is returned.
      bool result = NativeAttributes.Map<uint>(rep_).TryGetValue(key.atom_, out data);
      value = result ? new AttributeValue(data) : default(AttributeValue);
      return result;
    }

    public bool Remove(Atom key) {
      if (base.IsDisposed)
        throw new ObjectDisposedException("Cannot access disposed " + "AttributeSet" + ".");
      return NativeAttributes.Map<uint>(rep_).Remove(key.atom_);
    }

    /// <summary>
    /// Adds the items of another set; keys already present take the other set's values.
    /// </summary>
    public void Merge(AttributeSet items) {
      // Iterating items goes through its snapshot enumerator, so merging a set into itself does
      // not disturb the walk. Example: this holds {a:1} and items holds {a:2, b:3}; afterwards
      // this holds {a:2, b:3}.
      if (null == items)
        throw new ArgumentNullException("items");
      foreach (KeyValuePair<Atom, AttributeValue> item in items)
        this[item.Key] = item.Value;
    }

    /// <summary>
    /// Unlike Merge, each item goes through Add, which throws ArgumentException on a key that is
    /// already present. Items added before the duplicate stay in the set. Example: this holds a and
    /// the items are b then a, so b is added and then a throws.
    /// </summary>
    public void AddRange(IEnumerable<KeyValuePair<Atom, AttributeValue>> items) {
      if (null == items)
        throw new ArgumentNullException("items");
      foreach (KeyValuePair<Atom, AttributeValue> item in items)
        Add(item);
    }

    /// <summary>
    /// Add the items of attrs to the table with possibly already existing keys being replaced by the keys in attrs.
    /// </summary>
    public void AddRange(AttributeSet items) {
      // An argument typed as AttributeSet binds to this overload rather than the IEnumerable one,
      // so existing keys are replaced instead of causing an exception.
      Merge(items);
    }
    /// <summary>
    /// See System.Collections.Generic.IDictionary.Add
    /// </summary>
    public void Add(Atom key, AttributeValue value) {
      // This makes two native calls: the existence check, then the indexer write, which on its own
      // would overwrite silently.
      if (ContainsKey(key))
        throw new ArgumentException("An item with the same key has already been added.");
      this[key] = value;
    }

    /// <summary>
    /// See System.Collections.Generic.IDictionary.Add
    /// </summary>
    public void Add(KeyValuePair<Atom, AttributeValue> item) {
      AttributeValue data = item.Value;
      Atom key = item.Key; 
      Add(key, data);
    }

    /// <summary>
    /// Determines whether the System.Collections.Generic.ICollection[KeyValuePair[Atom,
    ///  AttributeValue]] contains a specific value.
    /// </summary>
    public bool Contains(KeyValuePair<Atom, AttributeValue> item) {
      // A missing key gives false. A present key gives true only when the stored value equals the
      // given one by AttributeValue.Equals.
      bool result = false;
      AttributeValue value = default(AttributeValue);
      Atom key = item.Key;
      if (TryGetValue(key, out value)) {
        AttributeValue data = item.Value;
        AttributeValue item_ = value; 
        result = item_.Equals(data);
      }
      // Keeps this wrapper reachable until the lookup has finished with its native map.
      GC.KeepAlive( this );
      return result;
    }

    /// <summary>
    /// See System.Collections.Generic.IDictionary.CopyTo
    /// </summary>
    public void CopyTo(KeyValuePair<Atom, AttributeValue>[] array, int arrayIndex) {
      if (base.IsDisposed)
        throw new ObjectDisposedException("Cannot access disposed " + "AttributeSet" + ".");
      if (null == array)
        throw new ArgumentNullException("array");
      // The space left from arrayIndex must fit Count items. Example: with Length 5, arrayIndex 2
      // and Count 3, 3 >= 3 holds and slots 2 to 4 are filled. With Count 4, or with arrayIndex
      // past the end, ArgumentException is thrown.
      if (arrayIndex < 0)
        throw new ArgumentOutOfRangeException("arrayIndex");
      if (array.Rank == 1 && array.Length - arrayIndex >= Count) {
        int index_ = arrayIndex;
        // Walks the snapshot enumerator, so the copy follows the key order that Keys returns.
        foreach (KeyValuePair<Atom, AttributeValue> item in this)
          array[index_++] = item;
        GC.KeepAlive( this );
      } else
        throw new ArgumentException("array");
    }

    /// <summary>
    /// This method returns the System.Collections.Generic.IEnumerator which
    /// can be used to iterate the items of the table. Each item in
    /// the System.Collections.Generic.IEnumerator is a static copy of
    /// the key-value pair of the table. This means that changing an
    /// item in the current System.Collections.Generic.IDictionary
    /// doesn't affect the items in the System.Collections.Generic.IEnumerator.
    /// 
    /// </summary>
    public IEnumerator GetEnumeratorNonGeneric() {
      // Returns the same snapshot enumerator as the generic GetEnumerator.
      return GetEnumerator();
    }

    IEnumerator IEnumerable.GetEnumerator() {
      return this.GetEnumeratorNonGeneric();
    }

    /// <summary>
    /// See System.Collections.Generic.IDictionary.GetEnumerator
    /// </summary>
    public IEnumerator<KeyValuePair<Atom, AttributeValue>> GetEnumerator() {
      // The whole list is built before it is returned, so the set can be changed while a caller
      // iterates. Each value is read through the indexer, which throws KeyNotFoundException if its
      // key is gone by then.
      List<KeyValuePair<Atom, AttributeValue>> _items = new List<KeyValuePair<Atom, AttributeValue>>();
      foreach (Atom _key in Keys) {
        KeyValuePair<Atom, AttributeValue> kv;
        AttributeValue _value = this[_key];
        kv = new KeyValuePair<Atom, AttributeValue>(_key, _value);
        _items.Add(kv);
      }
      GC.KeepAlive( this );
      return _items.GetEnumerator();
    }

    /// <summary>
    /// See System.Collections.Generic.IDictionary.Remove
    /// </summary>
    public bool Remove(KeyValuePair<Atom, AttributeValue> item) {
      // Removes the entry only when the key exists with an equal value. A matching key with a
      // different value leaves the set unchanged and returns false.
      bool result = false;
      if (Contains(item)) {
        Atom key = item.Key;
        result = Remove(key);
      }
      GC.KeepAlive( this );
      return result;
    }
    #endregion   // interface IDictionary<Atom, AttributeValue>

    /// <summary>
    /// Debugger proxy named by DebuggerTypeProxy on the class; the debugger shows its members in
    /// place of the set's own.
    /// </summary>
    internal sealed class AttributeSet_DebugView {
      private AttributeSet attrs_;

      public AttributeSet_DebugView(AttributeSet attrs) {
        attrs_ = attrs;
      }

      #region IDictionary implementation

      // This gets used when displaying the element in the debugger.
      [System.Diagnostics.DebuggerBrowsable( System.Diagnostics.DebuggerBrowsableState.RootHidden) ]
      public KeyValuePair<Atom, AttributeValue>[] Keys {
        get {
          // Sizes the array from Count and fills it with CopyTo. RootHidden makes the pairs appear
          // directly under the set rather than under a Keys node.
          KeyValuePair<Atom, AttributeValue>[] items = new KeyValuePair<Atom, AttributeValue>[attrs_.Count];
          attrs_.CopyTo(items, 0);
          return items;
        }
      }
      #endregion

     }
  }
  #endregion	// AttributeSet
}
