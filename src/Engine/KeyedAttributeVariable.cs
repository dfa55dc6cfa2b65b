/*
 * Wraps a native attribute variable that finds its value by a key in a key/value table, with an
 * optional default. Every member first rejects use after disposal, then forwards to impl_, which
 * the base class supplies. The public constructors create the native object through impl_.NewKeyed
 * and initialize from it. If either step fails, they dispose and rethrow. CreateInstance instead
 * wraps a native object that already exists.
 */
using System;
using System.Text;

namespace Daldatec.Engine
{
    public sealed class KeyedAttributeVariable<T> : AttributeVariable<T>
    {
        #region Properties

        public KeyValueTable<T> Table
        {
            get { checkIsDisposed(); return impl_.Table; }
        }

        public Atom Key
        {
            get { checkIsDisposed(); return impl_.Key; }
            set { checkIsDisposed(); impl_.Key = value; }
        }

        public bool HasDefaultValue
        {
            get { checkIsDisposed(); return impl_.HasDefaultValue(); }
        }

        public T DefaultValue
        {
            get { checkIsDisposed(); return impl_.DefaultValue; }
            set { checkIsDisposed(); impl_.DefaultValue = value; }
        }

        #endregion

        #region Methods

        private void checkIsDisposed()
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException("Cannot access disposed KeyedAttributeVariable.");
            }
        }

        /// <summary>
        /// The base object is bound to rep before impl_.InitKeyed sees it; both steps must run on
        /// the same address.
        /// </summary>
        void init(IntPtr rep)
        {
            base.init(rep);
            impl_.InitKeyed(rep);
        }

        private KeyedAttributeVariable(EngineObjectConstructor ctor) : base(ctor)
        {
        }

        public KeyedAttributeVariable(Atom key)
        {
            try
            {
                IntPtr rep = impl_.NewKeyed(key);
                init(rep);
            }
            catch (Exception)
            {
                // Disposes this partly built object before rethrowing; the bare throw keeps the
                // original exception and stack trace.
                Dispose(true);
                throw;
            }
        }

        public KeyedAttributeVariable(Atom key, T defaultValue)
        {
            try
            {
                IntPtr rep = impl_.NewKeyed(key, defaultValue);
                init(rep);
            }
            catch (Exception)
            {
                Dispose(true);
                throw;
            }
        }

        /// <summary>
        /// Clear the default value.
        /// </summary>      
        public void ClearDefaultValue()
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException("Cannot access disposed AttributeVariable.");
            }
            impl_.ClearDefaultValue();
        }

        /// <summary>
        /// Returns a string describing the key, the default value and the table size.
        /// </summary>
        public sealed override String ToString()
        {
            // Example: key size, a default of true and three entries give "Keyed Key: size
            // DefaultValue: True Count: 3"; without a default the middle part is left out.
            checkIsDisposed();

            StringBuilder sb = new StringBuilder();

            checkIsDisposed();
            Atom key = impl_.Key;
            sb.AppendFormat("Keyed Key: {0}", key);

            checkIsDisposed();
            if (impl_.HasDefaultValue())
            {
                sb.AppendFormat(" DefaultValue: {0}", DefaultValue);
            }

            sb.AppendFormat(" Count: {0}", impl_.GetTableSize());

            return sb.ToString();
        }

        /// <summary>
        /// Creates an object instance from memory address of an existing instance.
        /// </summary>
        public static AttributeVariable<T> CreateInstance(IntPtr rep)
        {
            // The Init constructor creates no native object, so rep must point at an existing one;
            // the two init steps match those of the private init.
            KeyedAttributeVariable<T> impl = new KeyedAttributeVariable<T>(EngineObjectConstructor.Init);
            ((EngineObject)impl).init(rep);
            impl.impl_.InitKeyed(rep);
            return impl;
        }

        #endregion
    }
}
