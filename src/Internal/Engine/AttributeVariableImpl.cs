/*
 * Abstract per-type backend for attribute variables. Derived classes allocate native variables
 * through the New methods, which return a pointer, and the Init methods then store that pointer in
 * rep_ together with the kind recorded in kind_. The expected order is a New call followed by the
 * matching Init. Init rejects a zero pointer, so an allocation that returns zero stops there with
 * ArgumentException. Value, Key, DefaultValue, Table and TryGetValue are left to derived classes,
 * which can read rep_ and kind_.
 */
using System;

namespace Daldatec.Internal.Engine {
  public abstract class AttributeVariableImpl<T> {
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    protected IntPtr rep_;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    protected AttributeVariableKind kind_;
    /// <summary>
    /// Records which Init call set up rep_.
    /// </summary>
    protected enum AttributeVariableKind {
      Direct,
      Indirect,
      Keyed
    }

    public abstract T DefaultValue {
      get;
      set;
    }

    public abstract T Value {
      get;
      set;
    }

    public abstract Daldatec.Engine.Atom Key {
      get;
      set;
    }

    public abstract Daldatec.Engine.KeyValueTable<T> Table {
      get;
    }

    public abstract IntPtr NewDirect(T value);

    public abstract IntPtr NewIndirect(Daldatec.Engine.Atom key);

    public abstract IntPtr NewIndirect(Daldatec.Engine.Atom key, T defaultValue);

    public abstract IntPtr NewKeyed(Daldatec.Engine.Atom key);

    public abstract IntPtr NewKeyed(Daldatec.Engine.Atom key, T defaultValue);

    public abstract void ClearDefaultValue();

    [return: System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.U1)]
    public abstract bool HasDefaultValue();

    public abstract int GetTableSize();

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public abstract bool TryGetValue(Daldatec.Engine.AttributeSet attributes, out T value);

    /// <summary>
    /// When the pointer is zero, the check throws before either assignment, so rep_ and kind_ keep
    /// their earlier values.
    /// </summary>
    public void InitDirect(System.IntPtr rep) {
      if (rep == System.IntPtr.Zero)
        throw new System.ArgumentException("rep");
      rep_ = rep;
      kind_ = AttributeVariableKind.Direct;
    }

    public void InitIndirect(System.IntPtr rep) {
      if (rep == System.IntPtr.Zero)
        throw new System.ArgumentException("rep");
      rep_ = rep;
      kind_ = AttributeVariableKind.Indirect;
    }

    public void InitKeyed(System.IntPtr rep) {
      if (rep == System.IntPtr.Zero)
        throw new System.ArgumentException("rep");
      rep_ = rep;
      kind_ = AttributeVariableKind.Keyed;
    }
  }
}
