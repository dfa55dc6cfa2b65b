/*
 * Refers to an attribute by its Atom key, with an optional default value of T. Every property and
 * method checks for disposal and then forwards to the impl. The public constructors ask the impl
 * to allocate a native indirect variable, with or without a default, and bind it through init,
 * which marks the impl as Indirect. CreateInstance instead adopts an existing native pointer
 * through the private constructor.
 */
using System;
using System.Text;

using Daldatec.Internal.Engine;

namespace Daldatec.Engine {
  /// <summary>
  /// Represents a indirect keyed feature attribute.
  /// </summary>
  public sealed class IndirectAttributeVariable<T>: AttributeVariable<T> {
    #region Properties:
    #region Key:
    public Atom Key {
      get {
        if (IsDisposed)
          throw new ObjectDisposedException("Cannot access disposed " + "IndirectAttributeVariable" + ".");
        return impl_.Key;
      }
      set {
        if (IsDisposed)
          throw new ObjectDisposedException("Cannot access disposed " + "IndirectAttributeVariable" + ".");
        impl_.Key = value;
      }
    }
    #endregion Key
    #region HasDefaultValue:
    public bool HasDefaultValue {
      [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
      get {
        if (IsDisposed)
          throw new ObjectDisposedException("Cannot access disposed " + "IndirectAttributeVariable" + ".");
        return impl_.HasDefaultValue();
      }
    }
    #endregion HasDefaultValue
    #region DefaultValue:
    public T DefaultValue {
      get {
        if (IsDisposed)
          throw new ObjectDisposedException("Cannot access disposed " + "IndirectAttributeVariable" + ".");
        return impl_.DefaultValue;
      }
      set {
        if (IsDisposed)
          throw new ObjectDisposedException("Cannot access disposed " + "IndirectAttributeVariable" + ".");
        impl_.DefaultValue = value;
      }
    }
    #endregion DefaultValue
    #endregion	// Properties:
    
    #region Constructors
    /// <summary>
    /// The base object is bound before InitIndirect, which throws ArgumentException on a zero
    /// pointer.
    /// </summary>
    private void init(System.IntPtr rep) {
      base.init(rep );
      impl_.InitIndirect(rep);
    }

    /// <summary>
    /// Reached only through CreateInstance, which calls init right afterwards.
    /// </summary>
    private IndirectAttributeVariable(EngineObject.EngineObjectConstructor a): base(a) {
    }

    /// <summary>
    /// If NewIndirect or init throws, the object is disposed before the exception propagates. The
    /// two public constructors differ only in whether a default is passed.
    /// </summary>
    public IndirectAttributeVariable(Atom key) {
      bool done = false;
      try {
        IntPtr rep = impl_.NewIndirect(key);
        init(rep);
        done = true;
      } finally {
        if (!done)
          base.Dispose(true);
      }
    }

    public IndirectAttributeVariable(Atom key, T defaultValue) {
      bool done = false;
      try {
        IntPtr rep = impl_.NewIndirect(key, defaultValue);
        init(rep);
        done = true;
      } finally {
        if (!done)
          base.Dispose(true);
      }
    }
    #endregion	// Constructors
    
    #region Methods
    public void ClearDefaultValue() {
      if (IsDisposed)
        throw new ObjectDisposedException("Cannot access disposed " + "IndirectAttributeVariable" + ".");
      impl_.ClearDefaultValue();
    }

    public sealed override string ToString() {
      if (IsDisposed)
        throw new ObjectDisposedException("Cannot access disposed " + "IndirectAttributeVariable" + ".");
      // Builds text such as "Indirect Key: k", followed by " DefaultValue: 5" when a default is
      // set. The key is formatted by Atom's ToString, and the default is read through the
      // DefaultValue property.
      StringBuilder sb = new StringBuilder();
      if (IsDisposed)
        throw new ObjectDisposedException("Cannot access disposed " + "IndirectAttributeVariable" + ".");
      Atom key = impl_.Key;
      sb.AppendFormat("Indirect Key: {0}", key);
      if (IsDisposed)
        throw new ObjectDisposedException("Cannot access disposed " + "IndirectAttributeVariable" + ".");
      if (impl_.HasDefaultValue())
        sb.AppendFormat(" DefaultValue: {0}", DefaultValue);
      return sb.ToString();
    }
    #endregion	// Methods
    #region Class Methods
    public static AttributeVariable<T> CreateInstance(IntPtr rep) {
      Daldatec.Engine.IndirectAttributeVariable<T> engine_object = new IndirectAttributeVariable<T>(EngineObject.EngineObjectConstructor.Init);
        engine_object.init(rep);
        engine_object.impl_.InitIndirect(rep);
      return engine_object;
    }
    #endregion	// Class Methods
  }
}
