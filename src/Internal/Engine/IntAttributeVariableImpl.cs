/*
 * Gives 64-bit integer attribute variables their native behaviour, mirroring the bool version with
 * long values and its own native accessors. Each member switches on kind_ and casts rep_ to the
 * native type for Direct, Indirect or Keyed. It throws InvalidOperationException when that kind
 * lacks the requested value, key, default or table. The New methods obtain type handles from
 * Module1 (kwz, kwy and kwx for the three kinds) and return the address of the created native
 * object. The keyed ones also pass Module1.iln(), the handle under which int64KeyValueTable
 * registers its factory callback.
 */
using System;

namespace Daldatec.Internal.Engine
{
    sealed internal unsafe class IntAttributeVariableImpl : AttributeVariableImpl<long>
    {
        #region Properties

        /// <summary>
        /// Reading without a default throws InvalidOperationException instead of returning 0.
        /// </summary>
        public override long DefaultValue
        {
            get
            {
                // HasDefaultValue throws for Direct, so only Indirect and Keyed reach the switch,
                // and only when a default exists.
                if (!HasDefaultValue())
                {
                    throw new InvalidOperationException("Default value has not been set.");
                }
                switch (kind_)
                {
                    case AttributeVariableKind.Indirect: return Module1.ilx((gr*)rep_.ToPointer());
                    case AttributeVariableKind.Keyed: return Module1.ily((gs*)rep_.ToPointer());
                    default: throw new InvalidOperationException("This kind of attribute variable does not have a default value.");
                }
            }
            set
            {
                switch (kind_)
                {
                    case AttributeVariableKind.Indirect:
                    case AttributeVariableKind.Keyed:
                        // Both kinds that have a default write it by the attribute name "default";
                        // no prior default is required.
                        NativeAttributes.Set(rep_, "default", value);
                        break;
                    default:
                        throw new InvalidOperationException("This kind of attribute variable does not have a default value.");
                }
            }
        }

        public override long Value
        {
            get
            {
                if (kind_ != AttributeVariableKind.Direct)
                {
                    throw new InvalidOperationException("This kind of attribute variable does not have a value.");
                }

                // The accessor's result is dereferenced as a pointer to long, giving the stored
                // 64-bit value unchanged.
                return *Module1.ilw((go*)rep_.ToPointer());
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

        public override Daldatec.Engine.KeyValueTable<long> Table
        {
            get
            {
                if (kind_ == AttributeVariableKind.Keyed)
                {
                    // Module1.ilt returns the table handle; its second pointer-sized word, at
                    // offset 8 in a 64-bit process, is what the factory receives.
                    gt* table = Module1.ilt((gs*)rep_.ToPointer());
                    // The table pointer is the second word of the table handle.
                    return (Daldatec.Engine.KeyValueTable<long>)Factory.CreateInstance(*(IntPtr*)((byte*)table + IntPtr.Size));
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
                    // Indirect reads through ilv and Keyed through ilu; the setter calls the same
                    // functions with the converted atom as the new key.
                    case AttributeVariableKind.Indirect: return Converter.ToDotnet(Module1.ilv((gr*)rep_.ToPointer()));
                    case AttributeVariableKind.Keyed: return Converter.ToDotnet(Module1.ilu((gs*)rep_.ToPointer()));
                    default: throw new InvalidOperationException("This kind of attribute variable does not have a key.");
                }
            }
            set
            {
                switch (kind_)
                {
                    case AttributeVariableKind.Indirect: Module1.ilv((gr*)rep_.ToPointer(), Converter.ToEngine(value)); break;
                    case AttributeVariableKind.Keyed: Module1.ilu((gs*)rep_.ToPointer(), Converter.ToEngine(value)); break;
                    default: throw new InvalidOperationException("This kind of attribute variable does not have a key.");
                }
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Default constructor.
        /// </summary>
        public IntAttributeVariableImpl()
        {
        }

        /// <summary>
        /// Clear the default value.
        /// </summary>      
        public sealed override void ClearDefaultValue()
        {
            switch (kind_)
            {
                // Clearing has no meaning for Direct variables, so that kind throws instead of
                // silently succeeding.
                case AttributeVariableKind.Indirect: Module1.ils((gr*)rep_.ToPointer()); break;
                case AttributeVariableKind.Keyed: Module1.ilr((gs*)rep_.ToPointer()); break;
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
                case AttributeVariableKind.Indirect: return Module1.ilq((gr*)rep_.ToPointer());
                case AttributeVariableKind.Keyed: return Module1.ilp((gs*)rep_.ToPointer());
                default: throw new InvalidOperationException("This kind of attribute variable does not have a default value.");
            }
        }

        public sealed override int GetTableSize()
        {
            // Only Keyed variables own a table; the table pointer is found the same way as in
            // Table, and Module1.ilo's count is cast to int.
            if (kind_ == AttributeVariableKind.Keyed)
            {
                return (int)Module1.ilo(*(IntPtr*)((byte*)Module1.ilt((gs*)rep_.ToPointer()) + IntPtr.Size));
            }
            throw new InvalidOperationException("This kind of attribute variable does not have a KeyValueTable.");
        }

        public override unsafe IntPtr NewDirect(long value)
        {
            // Returns the address of a newly created Direct variable that holds value.
            return NativeAttributes.NewDirect(Module1.kwz(), value);
        }

        public override unsafe IntPtr NewIndirect(Daldatec.Engine.Atom key)
        {
            return NativeAttributes.NewIndirect(Module1.kwy(), Converter.ToEngine(key));
        }

        public override unsafe IntPtr NewIndirect(Daldatec.Engine.Atom key, long defaultValue)
        {
            return NativeAttributes.NewIndirect(Module1.kwy(), Converter.ToEngine(key), defaultValue);
        }

        public override unsafe IntPtr NewKeyed(Daldatec.Engine.Atom key)
        {
            // Passes Module1.iln() as the table type, the type int64KeyValueTable registers for;
            // the next overload also sets the default.
            return NativeAttributes.NewKeyed(Module1.kwx(), Converter.ToEngine(key), Module1.iln());
        }

        public override unsafe IntPtr NewKeyed(Daldatec.Engine.Atom key, long defaultValue)
        {
            return NativeAttributes.NewKeyed(Module1.kwx(), Converter.ToEngine(key), Module1.iln(), defaultValue);
        }

        /// <summary>
        /// A direct variable gives its value; an indirect or keyed one resolves its key in the
        /// attributes and falls back to its default value.
        /// </summary>
        public override bool TryGetValue(Daldatec.Engine.AttributeSet attributes, out long value)
        {
            object v;
            // On a miss value becomes 0 and the method returns false, so a stored 0 and a missing
            // value differ only in the return; NativeAttributes.AsLong says how the found object
            // is read.
            bool found = NativeAttributes.TryGetValue(rep_, attributes.NativePointer, NativeAttributes.AsLong, out v);
            value = found ? (long)v : 0;
            return found;
        }

        #endregion
    }
}
