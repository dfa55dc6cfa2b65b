/*
 * Exposes a native attribute variable holding doubles, and kind_ decides which parts it has. A
 * Direct variable has a value, an Indirect one has a key and an optional default, and a Keyed one
 * has those plus a key-value table. Members check kind_ and throw InvalidOperationException for a
 * part the kind lacks, and otherwise cast rep_ to the matching native struct before calling
 * NativeMethods. Getters use a native function for each kind, while the DefaultValue and Value
 * setters write entries by name through NativeAttributes. The New* methods return pointers to new
 * native variables built from Module1 values and never read rep_.
 */
namespace Daldatec.Internal.Engine
{
    using System;
    using Daldatec.Engine;

    internal sealed class DoubleAttributeVariableImpl : AttributeVariableImpl<double>
    {
        public DoubleAttributeVariableImpl() : base()
        {
        }


        public override unsafe double DefaultValue
        {
            get
            {
                // HasDefaultValue throws for Direct variables itself, so only Indirect and Keyed
                // variables that actually have a default reach the switch below.
                if (!this.HasDefaultValue())
                {
                    throw new InvalidOperationException(
                        "Default value has not been set.");
                }

                // Reading uses a separate native getter for each kind and struct type, whereas the
                // setter below writes the "default" entry by name for both kinds.
                switch (this.kind_)
                {

                case AttributeVariableKind.Indirect:
                    return NativeMethods.attributevariable_getdoubledefaultvalue(
                        (NativeDoubleIndirectAttributeVariable *)((IntPtr)this.rep_).ToPointer());

                case AttributeVariableKind.Keyed:
                    return NativeMethods.doubleattributevariable_getdefaultvalue(
                        (NativeDoubleKeyedAttributeVariable *)((IntPtr)this.rep_).ToPointer());

                default:
                    throw new InvalidOperationException(
                        "This kind of attribute variable does not have a default value.");
                }
            }
            set
            {
                switch (kind_)
                {
                    case AttributeVariableKind.Indirect:
                    case AttributeVariableKind.Keyed:
                        NativeAttributes.Set(rep_, "default", value);
                        break;
                    default:
                        throw new InvalidOperationException("This kind of attribute variable does not have a default value.");
                }
            }
        }


        public override unsafe double Value
        {
            get
            {
                // Only Direct variables hold a value; Keyed variables resolve through their table
                // instead.
                if (this.kind_ != AttributeVariableKind.Direct)
                {
                    throw new InvalidOperationException(
                        "This kind of attribute variable does not have a value.");
                }

                // The native getter returns a pointer to the stored double; dereferencing it gives
                // the caller a copy, so later native changes do not alter the number already
                // returned.
                return *NativeMethods.attributevariable_getdoublevalue(
                    (NativeDoubleAttributeVariable *)((IntPtr)this.rep_).ToPointer());
            }
            set
            {
                if (kind_ != AttributeVariableKind.Direct)
                {
                    throw new InvalidOperationException("This kind of attribute variable does not have a value.");
                }
                // Writes by the "value" entry name rather than through the pointer that the getter
                // reads.
                NativeAttributes.Set(rep_, "value", value);
            }
        }


        public override unsafe KeyValueTable<double> Table
        {
            get
            {
                if (this.kind_ == AttributeVariableKind.Keyed)
                {
                    // The rep field of the native table becomes the handle passed to
                    // Factory.CreateInstance, which is called again on every read; the cast throws
                    // InvalidCastException if the result is not a KeyValueTable<double>.
                    IntPtr ptr = new IntPtr(
                        NativeMethods.doubleattributevariable_gettable(
                            (NativeDoubleKeyedAttributeVariable*)((IntPtr)this.rep_).ToPointer())->rep);
                    return (KeyValueTable<double>)Factory.CreateInstance(ptr);
                }
                else
                {
                    throw new InvalidOperationException(
                        "This kind of attribute variable does not have a KeyValueTable.");
                }
            }
        }


        public override unsafe Atom Key
        {
            get
            {
                switch (this.kind_)
                {

                case AttributeVariableKind.Indirect:
                    return Converter.ToDotnet(
                        NativeMethods.doubleindirectattributevariable_key(
                            (NativeDoubleIndirectAttributeVariable *)((IntPtr)this.rep_).ToPointer()));

                case AttributeVariableKind.Keyed:
                    return Converter.ToDotnet(
                        NativeMethods.doublekeyedattributevariable_key(
                            (NativeDoubleKeyedAttributeVariable *)((IntPtr)this.rep_).ToPointer()));

                default:
                    throw new InvalidOperationException(
                        "This kind of attribute variable does not have a key.");
                }
            }

            set
            {
                // Uses the same native functions as the getter, called with the Atom converted by
                // Converter.ToEngine as their second argument.
                switch (this.kind_)
                {

                case AttributeVariableKind.Indirect:
                    NativeMethods.doubleindirectattributevariable_key(
                        (NativeDoubleIndirectAttributeVariable *)((IntPtr)this.rep_).ToPointer(),
                        Converter.ToEngine(value));
                    break;

                case AttributeVariableKind.Keyed:
                    NativeMethods.doublekeyedattributevariable_key(
                        (NativeDoubleKeyedAttributeVariable *)((IntPtr)this.rep_).ToPointer(),
                        Converter.ToEngine(value));
                    break;

                default:
                    throw new InvalidOperationException(
                        "This kind of attribute variable does not have a key.");
                }
            }
        }


        public sealed override unsafe void ClearDefaultValue()
        {
            // The Indirect and Keyed clear functions take different struct types, so the cast in
            // each branch must agree with kind_; a Direct variable has no default and throws.
            switch (this.kind_)
            {

            case AttributeVariableKind.Indirect:
                NativeMethods.attributevariable_cleardoubledefaultvalue(
                    (NativeDoubleIndirectAttributeVariable *)((IntPtr)this.rep_).ToPointer());
                break;

            case AttributeVariableKind.Keyed:
                NativeMethods.doubleattributevariable_cleardefaultvalue(
                    (NativeDoubleKeyedAttributeVariable *)((IntPtr)this.rep_).ToPointer());
                break;

            default:
                throw new InvalidOperationException(
                    "This kind of attribute variable does not have a default value.");
            }
        }


        public sealed override unsafe bool HasDefaultValue()
        {
            // This check is the guard in the DefaultValue getter, so the exception it throws for
            // Direct variables is also what that getter reports.
            switch (this.kind_)
            {

            case AttributeVariableKind.Indirect:
                return NativeMethods.attributevariable_hasdoubledefaultvalue(
                    (NativeDoubleIndirectAttributeVariable *)((IntPtr)this.rep_).ToPointer());

            case AttributeVariableKind.Keyed:
                return NativeMethods.doubleattributevariable_hasdefaultvalue(
                    (NativeDoubleKeyedAttributeVariable *)((IntPtr)this.rep_).ToPointer());

            default:
                throw new InvalidOperationException(
                    "This kind of attribute variable does not have a default value.");
            }
        }


        public sealed override unsafe int GetTableSize()
        {
            // Reads the size of the native table without building the managed wrapper that Table
            // creates; the result is cast to int.
            if (this.kind_ == AttributeVariableKind.Keyed)
            {
                return (int)NativeMethods.doublekeyedtable_size(
                    NativeMethods.doubleattributevariable_gettable(
                        (NativeDoubleKeyedAttributeVariable *)((IntPtr)this.rep_).ToPointer())->rep);
            }
            else
            {
                throw new InvalidOperationException(
                    "This kind of attribute variable does not have a KeyValueTable.");
            }
        }

        public override unsafe IntPtr NewDirect(double value)
        {
            // Module1.kww() and the value yield the pointer of a new native variable; this
            // instance is left unchanged.
            return NativeAttributes.NewDirect(Module1.kww(), value);
        }

        public override unsafe IntPtr NewIndirect(Daldatec.Engine.Atom key)
        {
            // Indirect variables use Module1.kwv() and the key in engine form; the next overload
            // also passes a default.
            return NativeAttributes.NewIndirect(Module1.kwv(), Converter.ToEngine(key));
        }

        public override unsafe IntPtr NewIndirect(Daldatec.Engine.Atom key, double defaultValue)
        {
            return NativeAttributes.NewIndirect(Module1.kwv(), Converter.ToEngine(key), defaultValue);
        }

        public override unsafe IntPtr NewKeyed(Daldatec.Engine.Atom key)
        {
            // Keyed variables also take doublekeyvaluetable_dotnet_class(), the same pointer under
            // which doubleKeyValueTable registers its Factory callback.
            return NativeAttributes.NewKeyed(Module1.kwu(), Converter.ToEngine(key), NativeMethods.doublekeyvaluetable_dotnet_class());
        }

        public override unsafe IntPtr NewKeyed(Daldatec.Engine.Atom key, double defaultValue)
        {
            return NativeAttributes.NewKeyed(Module1.kwu(), Converter.ToEngine(key), NativeMethods.doublekeyvaluetable_dotnet_class(), defaultValue);
        }

        /// <summary>
        /// A direct variable gives its value; an indirect or keyed one resolves its key in the
        /// attributes and falls back to its default value.
        /// </summary>
        public override bool TryGetValue(Daldatec.Engine.AttributeSet attributes, out double value)
        {
            object v;
            // The lookup happens in NativeAttributes.TryGetValue, which gets the native pointer of
            // the attribute set and the AsDouble converter; the boxed result is unboxed here.
            bool found = NativeAttributes.TryGetValue(rep_, attributes.NativePointer, NativeAttributes.AsDouble, out v);
            // A miss gives 0, which is also a legal stored double, so only the returned bool tells
            // a miss apart from a found zero.
            value = found ? (double)v : 0;
            return found;
        }
    }
}
