/*
 * Implements the attribute-variable operations for any engine-object value type T by reading and
 * writing named entries of the native variable rep_ through NativeAttributes. Each member first
 * checks kind_ and throws InvalidOperationException when that kind lacks the requested part.
 * Values cross the boundary as native pointers: writes pass the wrapper's NativePointer, and reads
 * turn a pointer back into a T through Factory.CreateInstance. The New methods build fresh native
 * variables from the four class pointers a subclass supplies, and TryGetValue resolves a variable
 * against an AttributeSet.
 */
namespace Daldatec.Internal.Engine
{
    using System;
    using Daldatec.Engine;

    /// <summary>
    /// Wraps a native attribute variable whose value is an engine object: Direct variables have a
    /// value, Indirect ones a key, Keyed ones a key and a lookup table; Indirect and Keyed ones have
    /// an optional default. A subclass names the native classes of its value type.
    /// </summary>
    internal abstract class EngineObjectAttributeVariableImpl<T> : AttributeVariableImpl<T> where T : EngineObject
    {
        /// <summary>
        /// Class of the native variable that NewDirect builds.
        /// </summary>
        protected abstract unsafe CamClass* DirectClass { get; }

        /// <summary>
        /// Class of the native variable that both NewIndirect overloads build.
        /// </summary>
        protected abstract unsafe CamClass* IndirectClass { get; }

        /// <summary>
        /// Class of the native variable that both NewKeyed overloads build.
        /// </summary>
        protected abstract unsafe CamClass* KeyedClass { get; }

        /// <summary>
        /// Class of the lookup table created with a keyed variable. Table casts the wrapper of that
        /// table to KeyValueTable&lt;T&gt;, so the Factory callback for this class must yield one.
        /// </summary>
        protected abstract unsafe CamClass* TableClass { get; }

        public override T DefaultValue
        {
            get
            {
                // HasDefaultValue throws for a Direct variable, so on that kind this getter fails
                // with the no-default-value message rather than the not-been-set one.
                if (!HasDefaultValue())
                {
                    throw new InvalidOperationException("Default value has not been set.");
                }
                // Reads the same "default" entry that the setter, ClearDefaultValue and
                // HasDefaultValue use.
                return Factory.CreateInstance<T>((IntPtr)NativeAttributes.Get(rep_, "default"));
            }
            set
            {
                // Only Indirect and Keyed variables accept a default; a Direct variable throws.
                switch (kind_)
                {
                    case AttributeVariableKind.Indirect:
                    case AttributeVariableKind.Keyed:
                        NativeAttributes.Set(rep_, "default", value.NativePointer);
                        break;
                    default:
                        throw new InvalidOperationException("This kind of attribute variable does not have a default value.");
                }
            }
        }

        public override T Value
        {
            get
            {
                if (kind_ != AttributeVariableKind.Direct)
                {
                    throw new InvalidOperationException("This kind of attribute variable does not have a value.");
                }
                // Value exists only on Direct variables. Indirect and Keyed ones obtain a value
                // from an AttributeSet through TryGetValue.
                return Factory.CreateInstance<T>((IntPtr)NativeAttributes.Get(rep_, "value"));
            }
            set
            {
                if (kind_ != AttributeVariableKind.Direct)
                {
                    throw new InvalidOperationException("This kind of attribute variable does not have a value.");
                }
                NativeAttributes.Set(rep_, "value", value.NativePointer);
            }
        }

        public override KeyValueTable<T> Table
        {
            get
            {
                if (kind_ != AttributeVariableKind.Keyed)
                {
                    throw new InvalidOperationException("This kind of attribute variable does not have a KeyValueTable.");
                }
                // The native table is wrapped by whatever callback the Factory has for its class.
                // For a Font variable that is FontKeyValueTable.create.
                return (KeyValueTable<T>)Factory.CreateInstance(NativeAttributes.Table(rep_));
            }
        }

        public override Atom Key
        {
            get
            {
                if (kind_ != AttributeVariableKind.Indirect && kind_ != AttributeVariableKind.Keyed)
                {
                    throw new InvalidOperationException("This kind of attribute variable does not have a key.");
                }
                // Converts the engine's key to an Atom here; the setter converts the other way.
                return Converter.ToDotnet(NativeAttributes.Key(rep_));
            }
            set
            {
                if (kind_ != AttributeVariableKind.Indirect && kind_ != AttributeVariableKind.Keyed)
                {
                    throw new InvalidOperationException("This kind of attribute variable does not have a key.");
                }
                NativeAttributes.Key(rep_, Converter.ToEngine(value));
            }
        }

        public sealed override void ClearDefaultValue()
        {
            if (kind_ != AttributeVariableKind.Indirect && kind_ != AttributeVariableKind.Keyed)
            {
                throw new InvalidOperationException("This kind of attribute variable does not have a default value.");
            }
            NativeAttributes.Unset(rep_, "default");
        }

        public sealed override bool HasDefaultValue()
        {
            if (kind_ != AttributeVariableKind.Indirect && kind_ != AttributeVariableKind.Keyed)
            {
                throw new InvalidOperationException("This kind of attribute variable does not have a default value.");
            }
            return NativeAttributes.Has(rep_, "default");
        }

        public sealed override int GetTableSize()
        {
            if (kind_ != AttributeVariableKind.Keyed)
            {
                throw new InvalidOperationException("This kind of attribute variable does not have a KeyValueTable.");
            }
            // Measures the native table directly, without wrapping it as Table does.
            return NativeAttributes.TableSize(NativeAttributes.Table(rep_));
        }

        public override unsafe IntPtr NewDirect(T value)
        {
            // Each New method returns a pointer to a new native variable of the subclass's class.
            // Values and defaults are passed as the wrappers' native pointers.
            return NativeAttributes.NewDirect(DirectClass, value.NativePointer);
        }

        public override unsafe IntPtr NewIndirect(Daldatec.Engine.Atom key)
        {
            return NativeAttributes.NewIndirect(IndirectClass, Converter.ToEngine(key));
        }

        public override unsafe IntPtr NewIndirect(Daldatec.Engine.Atom key, T defaultValue)
        {
            return NativeAttributes.NewIndirect(IndirectClass, Converter.ToEngine(key), defaultValue.NativePointer);
        }

        public override unsafe IntPtr NewKeyed(Daldatec.Engine.Atom key)
        {
            // A keyed variable is created together with a table of TableClass for its key-to-value
            // lookups.
            return NativeAttributes.NewKeyed(KeyedClass, Converter.ToEngine(key), TableClass);
        }

        public override unsafe IntPtr NewKeyed(Daldatec.Engine.Atom key, T defaultValue)
        {
            return NativeAttributes.NewKeyed(KeyedClass, Converter.ToEngine(key), TableClass, defaultValue.NativePointer);
        }

        /// <summary>
        /// A direct variable gives its value; an indirect or keyed one resolves its key in the
        /// attributes and falls back to its default value.
        /// </summary>
        public override bool TryGetValue(Daldatec.Engine.AttributeSet attributes, out T value)
        {
            object v;
            // On a miss, value is null and the result is false; on a hit, the native object
            // pointer found is wrapped as a T.
            bool found = NativeAttributes.TryGetValue(rep_, attributes.NativePointer, NativeAttributes.AsObject, out v);
            value = found ? Factory.CreateInstance<T>((IntPtr)v) : null;
            return found;
        }
    }
}
