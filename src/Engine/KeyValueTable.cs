/*
 * Abstract base for tables that map AttributeValue keys to values of T through the IDictionary
 * interface. Derived classes supply every dictionary member; the base only passes its native
 * pointer to EngineObject.init and routes non-generic enumeration. The explicit
 * IEnumerable.GetEnumerator calls the virtual GetEnumeratorNonGeneric, which by default returns
 * the generic enumerator. Overriding that one method therefore changes what both non-generic paths
 * return.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace Daldatec.Engine {
  public abstract class KeyValueTable<T>: EngineObject, IDictionary<AttributeValue, T> {
    public abstract int Count {
      get;
    }

    public abstract bool IsReadOnly {
      [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
      get;
    }

    public abstract ICollection<AttributeValue> Keys {
      get;
    }

    public abstract ICollection<T> Values {
      get;
    }

    /// <summary>
    /// There are two AddRange overloads. An argument typed as KeyValueTable&lt;T&gt; binds to the
    /// second one, so a derived class can handle a whole table differently from an arbitrary
    /// sequence.
    /// </summary>
    public abstract void AddRange(IEnumerable<KeyValuePair<AttributeValue, T>> items);

    public abstract void AddRange(KeyValueTable<T> items);

    public abstract void Add(KeyValuePair<AttributeValue, T> item);

    public abstract void Add(AttributeValue key, T value);

    public abstract void Clear();

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public abstract bool Contains(KeyValuePair<AttributeValue, T> item);

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public abstract bool ContainsKey(AttributeValue key);

    public abstract void CopyTo(KeyValuePair<AttributeValue, T>[] array, int arrayIndex);

    public abstract IEnumerator<KeyValuePair<AttributeValue, T>> GetEnumerator();

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public abstract bool Remove(KeyValuePair<AttributeValue, T> item);

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public abstract bool Remove(AttributeValue key);

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public abstract bool TryGetValue(AttributeValue key, out T value);

    public abstract T this[AttributeValue key] {
      get;
      set;
    }
    #region Constructors
    /// <summary>
    /// Constructor.
    /// </summary>
    protected KeyValueTable() {
    }

    /// <summary>
    /// Adopts the native table that init is given.
    /// </summary>
    protected KeyValueTable(EngineObjectConstructor a): base(a) {
    }

    /// <summary>
    /// Only passes the pointer to the base class; any extra state belongs to the derived class.
    /// </summary>
    protected void init(System.IntPtr rep) {
      base.init(rep );
    }
    #endregion	// Constructors

    #region Methods
    /// <summary>
    /// Virtual so that a derived table can supply its own non-generic enumerator. A foreach over a
    /// plain IEnumerable reaches it through the explicit implementation below.
    /// </summary>
    public virtual IEnumerator GetEnumeratorNonGeneric() {
      return this.GetEnumerator();
    }
    #endregion	// Methods

    #region Interface implementations
    #region IEnumerable
    IEnumerator IEnumerable.GetEnumerator() {
      return this.GetEnumeratorNonGeneric();
    }
    #endregion	// IEnumerable
    #endregion	// Interface implementations
  }
}
