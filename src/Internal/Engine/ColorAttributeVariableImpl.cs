/*
 * Exposes a native attribute variable holding System.Drawing.Color values, and kind_ decides which
 * parts it has. A Direct variable has a value, an Indirect one has a key and an optional default,
 * and a Keyed one has a key, an optional default and a key-value table. Each member first checks
 * kind_ and throws InvalidOperationException when that kind lacks the part asked for. Otherwise it
 * reinterprets rep_ as the native struct that matches the kind before calling NativeMethods, or it
 * reaches rep_ by entry name through NativeAttributes. The New* methods build fresh native
 * variables and return their pointers without reading rep_ or kind_.
 */
namespace Daldatec.Internal.Engine
{
    using System;
    using System.Drawing;
    using Daldatec.Engine;

    internal sealed class ColorAttributeVariableImpl : AttributeVariableImpl<Color>
    {
        public ColorAttributeVariableImpl() : base()
        {
        }


        public override Color DefaultValue
        {
            get
            {
                // HasDefaultValue throws for Direct variables itself, so a Direct variable fails
                // there with the "does not have a default value" message and never reaches the
                // message below.
                if (!HasDefaultValue())
                {
                    throw new InvalidOperationException("Default value has not been set.");
                }
                // Unboxing the object read from the "default" entry throws InvalidCastException if
                // it is not a Color and NullReferenceException if it is null.
                object v = NativeAttributes.Get(rep_, "default");
                return (Color)v;
            }
            set
            {
                // Indirect and Keyed share one path that writes the "default" entry by name, while
                // ClearDefaultValue and HasDefaultValue use a separate native call for each kind.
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

        public override unsafe Color Value
        {
            get
            {
                // Only Direct variables have a value.
                if (this.kind_ != AttributeVariableKind.Direct)
                {
                    throw new InvalidOperationException(
                        "This kind of attribute variable does not have a value.");
                }

                return Converter.ToDotnet(
                    NativeMethods.attributevariable_getcolorvalue(
                        (NativeColorAttributeVariable *)((IntPtr)this.rep_).ToPointer()));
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


        public override unsafe KeyValueTable<Color> Table
        {
            get
            {
                if (this.kind_ == AttributeVariableKind.Keyed)
                {
                    // The rep field of the native table becomes the handle passed to
                    // Factory.CreateInstance, which is called again on every read; the cast throws
                    // InvalidCastException if the object it returns is not a KeyValueTable<Color>.
                    IntPtr ptr = new IntPtr(
                        NativeMethods.colorattributevariable_gettable(
                            (NativeColorKeyedAttributeVariable*)((IntPtr)this.rep_).ToPointer())->rep);
                    return (KeyValueTable<Color>)Factory.CreateInstance(ptr);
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
                        NativeMethods.colorindirectattributevariable_key(
                            (NativeColorIndirectAttributeVariable *)((IntPtr)this.rep_).ToPointer()));

                case AttributeVariableKind.Keyed:
                    return Converter.ToDotnet(
                        NativeMethods.colorkeyedattributevariable_key(
                            (NativeColorKeyedAttributeVariable *)((IntPtr)this.rep_).ToPointer()));

                default:
                    throw new InvalidOperationException(
                        "This kind of attribute variable does not have a key.");
                }
            }

            set
            {
                // Calls the same native key functions as the getter, here with a second argument:
                // the Atom in engine form from Converter.ToEngine.
                switch (this.kind_)
                {

                case AttributeVariableKind.Indirect:
                    NativeMethods.colorindirectattributevariable_key(
                        (NativeColorIndirectAttributeVariable *)((IntPtr)this.rep_).ToPointer(),
                        Converter.ToEngine(value));
                    break;

                case AttributeVariableKind.Keyed:
                    NativeMethods.colorkeyedattributevariable_key(
                        (NativeColorKeyedAttributeVariable *)((IntPtr)this.rep_).ToPointer(),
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
            // Each kind has its own native clear function taking its own struct type, so the cast
            // in each branch must agree with kind_; a Direct variable has no default to clear and
            // throws.
            switch (this.kind_)
            {

            case AttributeVariableKind.Indirect:
                NativeMethods.attributevariable_clearcolordefaultvalue(
                    (NativeColorIndirectAttributeVariable *)((IntPtr)this.rep_).ToPointer());
                break;

            case AttributeVariableKind.Keyed:
                NativeMethods.colorattributevariable_cleardefaultvalue(
                    (NativeColorKeyedAttributeVariable *)((IntPtr)this.rep_).ToPointer());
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
                return NativeMethods.attributevariable_hascolordefaultvalue(
                    (NativeColorIndirectAttributeVariable *)((IntPtr)this.rep_).ToPointer());

            case AttributeVariableKind.Keyed:
                return NativeMethods.colorattributevariable_hasdefaultvalue(
                    (NativeColorKeyedAttributeVariable *)((IntPtr)this.rep_).ToPointer());

            default:
                throw new InvalidOperationException(
                    "This kind of attribute variable does not have a default value.");
            }
        }


        public sealed override unsafe int GetTableSize()
        {
            // Reads the size straight from the native table without building the managed wrapper
            // that Table creates, and casts the native result to int.
            if (this.kind_ == AttributeVariableKind.Keyed)
            {
                return (int)NativeMethods.colorkeyedtable_size(
                    NativeMethods.colorattributevariable_gettable(
                        (NativeColorKeyedAttributeVariable *)((IntPtr)this.rep_).ToPointer())->rep);
            }
            else
            {
                throw new InvalidOperationException(
                    "This kind of attribute variable does not have a KeyValueTable.");
            }
        }

        public override unsafe IntPtr NewDirect(Color value)
        {
            // Passes Module1.kwq() together with the value and returns the new native variable's
            // pointer; this instance keeps its own rep_ and kind_.
            return NativeAttributes.NewDirect(Module1.kwq(), value);
        }

        public override unsafe IntPtr NewIndirect(Daldatec.Engine.Atom key)
        {
            // Indirect variables are built from Module1.kwp() and the key in engine form; the next
            // overload also passes a default.
            return NativeAttributes.NewIndirect(Module1.kwp(), Converter.ToEngine(key));
        }

        public override unsafe IntPtr NewIndirect(Daldatec.Engine.Atom key, Color defaultValue)
        {
            return NativeAttributes.NewIndirect(Module1.kwp(), Converter.ToEngine(key), defaultValue);
        }

        public override unsafe IntPtr NewKeyed(Daldatec.Engine.Atom key)
        {
            // Keyed variables also get the class pointer from colorkeyvaluetable_dotnet_class(),
            // which is the kind of pointer the table wrappers register their Factory callbacks
            // under.
            return NativeAttributes.NewKeyed(Module1.kwo(), Converter.ToEngine(key), NativeMethods.colorkeyvaluetable_dotnet_class());
        }

        public override unsafe IntPtr NewKeyed(Daldatec.Engine.Atom key, Color defaultValue)
        {
            return NativeAttributes.NewKeyed(Module1.kwo(), Converter.ToEngine(key), NativeMethods.colorkeyvaluetable_dotnet_class(), defaultValue);
        }

        /// <summary>
        /// A direct variable gives its value; an indirect or keyed one resolves its key in the
        /// attributes and falls back to its default value.
        /// </summary>
        public override bool TryGetValue(Daldatec.Engine.AttributeSet attributes, out Color value)
        {
            object v;
            bool found = NativeAttributes.TryGetValue(rep_, attributes.NativePointer, NativeAttributes.AsColor, out v);
            // On a miss the out value is Color.Empty, so callers must rely on the returned bool
            // rather than on the colour.
            value = found ? (Color)v : Color.Empty;
            return found;
        }
    }
}
