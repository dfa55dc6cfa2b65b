namespace Daldatec.Internal.Engine
{
    using System;
    using Daldatec.Engine;

    internal sealed class StringAttributeVariableImpl : AttributeVariableImpl<string>
    {
        public StringAttributeVariableImpl() : base()
        {
        }


        public override string DefaultValue
        {
            get
            {
                // HasDefaultValue throws for Direct variables itself, so such a variable fails
                // there and never reaches the message below.
                if (!HasDefaultValue())
                {
                    throw new InvalidOperationException("Default value has not been set.");
                }
                // Casting the "default" entry to string yields null for a null entry and throws
                // InvalidCastException for an object of any other type.
                object v = NativeAttributes.Get(rep_, "default");
                return (string)v;
            }
            set
            {
                // Indirect and Keyed share one path that writes the "default" entry by name, while
                // clearing and checking for a default use a native call for each kind.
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

        public override unsafe string Value
        {
            get
            {
                // Only Direct variables hold a value; Keyed variables resolve through their
                // table.
                if (this.kind_ != AttributeVariableKind.Direct)
                {
                    throw new InvalidOperationException(
                        "This kind of attribute variable does not have a value.");
                }

                return Converter.ToDotnet(
                    NativeMethods.attributevariable_getstringvalue(
                        (NativeStringAttributeVariable *)((IntPtr)this.rep_).ToPointer()));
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


        public override unsafe KeyValueTable<string> Table
        {
            get
            {
                if (this.kind_ == AttributeVariableKind.Keyed)
                {
                    // The rep field of the native table is the handle passed to
                    // Factory.CreateInstance on every read; the cast throws InvalidCastException
                    // if the result is not a KeyValueTable<string>.
                    IntPtr ptr = new IntPtr(
                        NativeMethods.stringattributevariable_gettable(
                            (NativeStringKeyedAttributeVariable*)((IntPtr)this.rep_).ToPointer())->rep);
                    return (KeyValueTable<string>)Factory.CreateInstance(ptr);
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
                // Indirect and Keyed variables have different native structs and key accessors, so
                // each branch casts rep_ to its own type.
                switch (this.kind_)
                {

                case AttributeVariableKind.Indirect:
                    return Converter.ToDotnet(
                        NativeMethods.stringindirectattributevariable_key(
                            (NativeStringIndirectAttributeVariable *)((IntPtr)this.rep_).ToPointer()));

                case AttributeVariableKind.Keyed:
                    return Converter.ToDotnet(
                        NativeMethods.stringkeyedattributevariable_key(
                            (NativeStringKeyedAttributeVariable *)((IntPtr)this.rep_).ToPointer()));

                default:
                    throw new InvalidOperationException(
                        "This kind of attribute variable does not have a key.");
                }
            }

            set
            {
                // Uses the same native functions as the getter, with the Atom converted by
                // Converter.ToEngine as their second argument.
                switch (this.kind_)
                {

                case AttributeVariableKind.Indirect:
                    NativeMethods.stringindirectattributevariable_key(
                        (NativeStringIndirectAttributeVariable *)((IntPtr)this.rep_).ToPointer(),
                        Converter.ToEngine(value));
                    break;

                case AttributeVariableKind.Keyed:
                    NativeMethods.stringkeyedattributevariable_key(
                        (NativeStringKeyedAttributeVariable *)((IntPtr)this.rep_).ToPointer(),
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
            // Each kind's clear function takes its own struct type, so the cast in each branch
            // must agree with kind_; Direct variables throw.
            switch (this.kind_)
            {

            case AttributeVariableKind.Indirect:
                NativeMethods.attributevariable_clearstringdefaultvalue(
                    (NativeStringIndirectAttributeVariable *)((IntPtr)this.rep_).ToPointer());
                break;

            case AttributeVariableKind.Keyed:
                NativeMethods.stringattributevariable_cleardefaultvalue(
                    (NativeStringKeyedAttributeVariable *)((IntPtr)this.rep_).ToPointer());
                break;

            default:
                throw new InvalidOperationException(
                    "This kind of attribute variable does not have a default value.");
            }
        }


        public sealed override unsafe bool HasDefaultValue()
        {
            switch (this.kind_)
            {

            case AttributeVariableKind.Indirect:
                return NativeMethods.attributevariable_hasstringdefaultvalue(
                    (NativeStringIndirectAttributeVariable *)((IntPtr)this.rep_).ToPointer());

            case AttributeVariableKind.Keyed:
                return NativeMethods.stringattributevariable_hasdefaultvalue(
                    (NativeStringKeyedAttributeVariable *)((IntPtr)this.rep_).ToPointer());

            default:
                throw new InvalidOperationException(
                    "This kind of attribute variable does not have a default value.");
            }
        }


        public sealed override unsafe int GetTableSize()
        {
            // Reads the native table size without creating the wrapper that Table builds, and
            // casts the result to int.
            if (this.kind_ == AttributeVariableKind.Keyed)
            {
                return (int)NativeMethods.stringkeyedtable_size(
                    NativeMethods.stringattributevariable_gettable(
                        (NativeStringKeyedAttributeVariable *)((IntPtr)this.rep_).ToPointer())->rep);
            }
            else
            {
                throw new InvalidOperationException(
                    "This kind of attribute variable does not have a KeyValueTable.");
            }
        }

        public override unsafe IntPtr NewDirect(string value)
        {
            // Module1.kwt() and the value yield the pointer of a new native variable; this
            // instance is not changed.
            return NativeAttributes.NewDirect(Module1.kwt(), value);
        }

        public override unsafe IntPtr NewIndirect(Daldatec.Engine.Atom key)
        {
            return NativeAttributes.NewIndirect(Module1.kws(), Converter.ToEngine(key));
        }

        public override unsafe IntPtr NewIndirect(Daldatec.Engine.Atom key, string defaultValue)
        {
            return NativeAttributes.NewIndirect(Module1.kws(), Converter.ToEngine(key), defaultValue);
        }

        public override unsafe IntPtr NewKeyed(Daldatec.Engine.Atom key)
        {
            // Keyed variables also take stringkeyvaluetable_dotnet_class(), the pointer under
            // which stringKeyValueTable registers its Factory callback.
            return NativeAttributes.NewKeyed(Module1.kwr(), Converter.ToEngine(key), NativeMethods.stringkeyvaluetable_dotnet_class());
        }

        public override unsafe IntPtr NewKeyed(Daldatec.Engine.Atom key, string defaultValue)
        {
            return NativeAttributes.NewKeyed(Module1.kwr(), Converter.ToEngine(key), NativeMethods.stringkeyvaluetable_dotnet_class(), defaultValue);
        }

        /// <summary>
        /// A direct variable gives its value; an indirect or keyed one resolves its key in the
        /// attributes and falls back to its default value.
        /// </summary>
        public override bool TryGetValue(Daldatec.Engine.AttributeSet attributes, out string value)
        {
            object v;
            bool found = NativeAttributes.TryGetValue(rep_, attributes.NativePointer, NativeAttributes.AsString, out v);
            // On a miss value is null, so callers must check the returned bool rather than testing
            // value for null.
            value = found ? (string)v : null;
            return found;
        }
    }
}
