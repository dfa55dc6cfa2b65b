/*
 * Generic base for attribute variables. Each instance holds an AttributeVariableImpl<T> that
 * Factory creates for the type T, and TryGetValue reads a value out of an AttributeSet through
 * that impl after checking for disposal and a null set. Derived classes create or adopt the native
 * object and bind the impl to it.
 */
using System;

using Daldatec.Internal.Engine;

namespace Daldatec.Engine {
  /// <summary>
  /// Represents a indirect or direct feature attribute.
  /// </summary>
  public partial class AttributeVariable<T>: EngineObject {
    #region Fields
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal AttributeVariableImpl<T> impl_;
    #endregion	// Fields
    
    #region Constructors
    internal AttributeVariable() {
      // If Factory throws, or its result is not an AttributeVariableImpl<T>, the base object is
      // disposed before the exception propagates.
      bool done = false;
      try {
        this.impl_ = (AttributeVariableImpl<T>) Factory.CreateAttributeVariableImpl(typeof(T));
        done = true;
      } finally {
        if (!done)
          base.Dispose(true);
      }
    }

    /// <summary>
    /// Adopts the native object that init is given; the impl for T is created here as well.
    /// </summary>
    internal AttributeVariable(EngineObjectConstructor a): base(a) {
      this.impl_ = (AttributeVariableImpl<T>) Factory.CreateAttributeVariableImpl(typeof(T));
    }
    #endregion	// Constructors
    
    #region Methods
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public bool TryGetValue(AttributeSet attributes, out T value) {
      if (IsDisposed)
        throw new ObjectDisposedException("Cannot access disposed " + "AttributeVariable" + ".");
      if (null == attributes)
        throw new ArgumentNullException("attributes");
      return impl_.TryGetValue(attributes, out value);
    }
    #endregion	// Methods
    #region Operators
    /// <summary>
    /// Lets a plain T be used where a variable is expected. For example, assigning 2.5 to an
    /// AttributeVariable&lt;double&gt; creates a DirectAttributeVariable&lt;double&gt; holding 2.5.
    /// </summary>
    public static implicit operator AttributeVariable<T>(T value) {
      return new Daldatec.Engine.DirectAttributeVariable<T>(value);
    }
    #endregion	// Operators
  }
}
