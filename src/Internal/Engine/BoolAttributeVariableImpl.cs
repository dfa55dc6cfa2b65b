/*
 * Gives bool attribute variables their native behaviour. Every member switches on kind_ and casts
 * rep_ to the native type of that kind. Direct variables hold a value, Indirect ones a key and an
 * optional default, and Keyed ones a key, an optional default and a key/value table. A kind
 * without the requested part gets an InvalidOperationException. The New methods build the native
 * object from type handles taken from Module1 and return its address for the public wrapper to
 * initialize. NewKeyed also passes Module1.ikj(), the same handle under which boolKeyValueTable
 * registers its factory callback.
 */
using System;

namespace Daldatec.Internal.Engine
{
    sealed internal unsafe class BoolAttributeVariableImpl : AttributeVariableImpl<bool>
    {
        #region Properties

        /// <summary>
        /// The getter throws when no default is set rather than returning false, so callers test
        /// HasDefaultValue first.
        /// </summary>
        public override bool DefaultValue
        {
            get
            {
                // For a Direct variable HasDefaultValue already throws, so this check also screens
                // out Direct before the switch is reached.
                if (!HasDefaultValue())
                {
                    throw new InvalidOperationException("Default value has not been set.");
                }
                switch (kind_)
                {
                    case AttributeVariableKind.Indirect: return Module1.iku((cz*)rep_.ToPointer());
                    case AttributeVariableKind.Keyed: return Module1.ikv((da*)rep_.ToPointer());
                    default: throw new InvalidOperationException("This kind of attribute variable does not have a default value.");
                }
            }
            set
            {
                switch (kind_)
                {
                    case AttributeVariableKind.Indirect:
                    case AttributeVariableKind.Keyed:
                        // Indirect and Keyed share one path: the value is written by the attribute
                        // name "default", without checking HasDefaultValue first.
                        NativeAttributes.Set(rep_, "default", value);
                        break;
                    default:
                        throw new InvalidOperationException("This kind of attribute variable does not have a default value.");
                }
            }
        }

        public override bool Value
        {
            get
            {
                // Only Direct variables carry a value; Keyed ones resolve values through their
                // table.
                if (kind_ != AttributeVariableKind.Direct)
                {
                    throw new InvalidOperationException("This kind of attribute variable does not have a value.");
                }

                // The accessor's result is read as a byte, and any nonzero byte reads as true.
                return *(byte*)Module1.ikt((cw*)rep_.ToPointer()) != 0;
            }
            set
            {
                if (kind_ != AttributeVariableKind.Direct)
                {
                    throw new InvalidOperationException("This kind of attribute variable does not have a value.");
                }
                NativeAttributes.Set(rep_, "value", value);
            }
        }

        public override Daldatec.Engine.KeyValueTable<bool> Table
        {
            get
            {
                // Each read calls Factory.CreateInstance again; the cast fails with
                // InvalidCastException if the factory returns something other than a
                // KeyValueTable<bool>.
                if (kind_ == AttributeVariableKind.Keyed)
                {
                    ea* table = Module1.ikq((da*)rep_.ToPointer());
                    // The native table pointer is the second word of the table handle.
                    return (Daldatec.Engine.KeyValueTable<bool>)Factory.CreateInstance(*(IntPtr*)((byte*)table + IntPtr.Size));
                }
                throw new InvalidOperationException("This kind of attribute variable does not have a KeyValueTable.");
            }
        }

        public override Daldatec.Engine.Atom Key
        {
            get
            {
                switch (kind_)
                {
                    case AttributeVariableKind.Indirect: return Converter.ToDotnet(Module1.iks((cz*)rep_.ToPointer()));
                    case AttributeVariableKind.Keyed: return Converter.ToDotnet(Module1.ikr((da*)rep_.ToPointer()));
                    default: throw new InvalidOperationException("This kind of attribute variable does not have a key.");
                }
            }
            set
            {
                switch (kind_)
                {
                    case AttributeVariableKind.Indirect: Module1.iks((cz*)rep_.ToPointer(), Converter.ToEngine(value)); break;
                    case AttributeVariableKind.Keyed: Module1.ikr((da*)rep_.ToPointer(), Converter.ToEngine(value)); break;
                    default: throw new InvalidOperationException("This kind of attribute variable does not have a key.");
                }
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Default constructor.
        /// </summary>
        public BoolAttributeVariableImpl()
        {
        }

        /// <summary>
        /// Clear the default value.
        /// </summary>      
        public sealed override void ClearDefaultValue()
        {
            // Indirect and Keyed use separate native calls; a Direct variable has no default, so
            // clearing one throws rather than doing nothing.
            switch (kind_)
            {
                case AttributeVariableKind.Indirect: Module1.ikp((cz*)rep_.ToPointer()); break;
                case AttributeVariableKind.Keyed: Module1.iko((da*)rep_.ToPointer()); break;
                default: throw new InvalidOperationException("This kind of attribute variable does not have a default value.");
            }
        }

        /// <summary>
        /// Checks if the attribute variable has a default value.
        /// </summary>
        /// <returns>
        /// Returns if a default value is given.
        /// </returns>
        public sealed override bool HasDefaultValue()
        {
            switch (kind_)
            {
                case AttributeVariableKind.Indirect: return Module1.ikn((cz*)rep_.ToPointer());
                case AttributeVariableKind.Keyed: return Module1.ikm((da*)rep_.ToPointer());
                default: throw new InvalidOperationException("This kind of attribute variable does not have a default value.");
            }
        }

        /// <summary>
        /// Same table pointer as Table; the native count is cast down to int.
        /// </summary>
        public sealed override int GetTableSize()
        {
            if (kind_ == AttributeVariableKind.Keyed)
            {
                return (int)Module1.ikl(*(IntPtr*)((byte*)Module1.ikq((da*)rep_.ToPointer()) + IntPtr.Size));
            }
            throw new InvalidOperationException("This kind of attribute variable does not have a KeyValueTable.");
        }

        public override unsafe IntPtr NewDirect(bool value)
        {
            // Module1.kxc(), kxb() and kxa() supply the type handle for the Direct, Indirect and
            // Keyed variants respectively; each New method returns the address of the created
            // native object.
            return NativeAttributes.NewDirect(Module1.kxc(), value);
        }

        public override unsafe IntPtr NewIndirect(Daldatec.Engine.Atom key)
        {
            return NativeAttributes.NewIndirect(Module1.kxb(), Converter.ToEngine(key));
        }

        public override unsafe IntPtr NewIndirect(Daldatec.Engine.Atom key, bool defaultValue)
        {
            return NativeAttributes.NewIndirect(Module1.kxb(), Converter.ToEngine(key), defaultValue);
        }

        public override unsafe IntPtr NewKeyed(Daldatec.Engine.Atom key)
        {
            // The third argument, Module1.ikj(), is the table type handle that boolKeyValueTable
            // also registers; the overload below adds the initial default.
            return NativeAttributes.NewKeyed(Module1.kxa(), Converter.ToEngine(key), Module1.ikj());
        }

        public override unsafe IntPtr NewKeyed(Daldatec.Engine.Atom key, bool defaultValue)
        {
            return NativeAttributes.NewKeyed(Module1.kxa(), Converter.ToEngine(key), Module1.ikj(), defaultValue);
        }

        /// <summary>
        /// A direct variable gives its value; an indirect or keyed one resolves its key in the
        /// attributes and falls back to its default value.
        /// </summary>
        public override bool TryGetValue(Daldatec.Engine.AttributeSet attributes, out bool value)
        {
            object v;
            // NativeAttributes.AsBool tells the lookup how to read the found value. On a miss,
            // value is set to false and false is returned, so only the return value tells a stored
            // false from a missing one.
            bool found = NativeAttributes.TryGetValue(rep_, attributes.NativePointer, NativeAttributes.AsBool, out v);
            value = found ? (bool)v : false;
            return found;
        }

        #endregion
    }
}
