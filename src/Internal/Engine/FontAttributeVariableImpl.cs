namespace Daldatec.Internal.Engine
{
    using System;
    using Daldatec.Engine;

    /// <summary>
    /// Wraps a native Font attribute variable: Direct variables have a value, Indirect ones a key,
    /// Keyed ones a key and a lookup table; Indirect and Keyed ones have an optional default.
    /// </summary>
    internal sealed class FontAttributeVariableImpl : AttributeVariableImpl<Font>
    {
        public FontAttributeVariableImpl() : base()
        {
        }

        public override Font DefaultValue
        {
            get
            {
                if (!HasDefaultValue())
                {
                    throw new InvalidOperationException("Default value has not been set.");
                }
                return Factory.CreateInstance<Font>((IntPtr)NativeAttributes.Get(rep_, "default"));
            }
            set
            {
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

        public override Font Value
        {
            get
            {
                if (kind_ != AttributeVariableKind.Direct)
                {
                    throw new InvalidOperationException("This kind of attribute variable does not have a value.");
                }
                return Factory.CreateInstance<Font>((IntPtr)NativeAttributes.Get(rep_, "value"));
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

        public override KeyValueTable<Font> Table
        {
            get
            {
                if (kind_ != AttributeVariableKind.Keyed)
                {
                    throw new InvalidOperationException("This kind of attribute variable does not have a KeyValueTable.");
                }
                return (KeyValueTable<Font>)Factory.CreateInstance(NativeAttributes.Table(rep_));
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
            return NativeAttributes.TableSize(NativeAttributes.Table(rep_));
        }

        public override unsafe IntPtr NewDirect(Font value)
        {
            IntPtr rep = NativeAttributes.NewDirect(Module1.kwn(), value.NativePointer);
            InitDirect(rep);
            return rep;
        }

        public override unsafe IntPtr NewIndirect(Daldatec.Engine.Atom key)
        {
            IntPtr rep = NativeAttributes.NewIndirect(Module1.kwm(), Converter.ToEngine(key));
            InitIndirect(rep);
            return rep;
        }

        public override unsafe IntPtr NewIndirect(Daldatec.Engine.Atom key, Font defaultValue)
        {
            IntPtr rep = NativeAttributes.NewIndirect(Module1.kwm(), Converter.ToEngine(key), defaultValue.NativePointer);
            InitIndirect(rep);
            return rep;
        }

        public override unsafe IntPtr NewKeyed(Daldatec.Engine.Atom key)
        {
            IntPtr rep = NativeAttributes.NewKeyed(Module1.kwl(), Converter.ToEngine(key), NativeMethods.fontkeyvaluetable_dotnet_class());
            InitKeyed(rep);
            return rep;
        }

        public override unsafe IntPtr NewKeyed(Daldatec.Engine.Atom key, Font defaultValue)
        {
            IntPtr rep = NativeAttributes.NewKeyed(Module1.kwl(), Converter.ToEngine(key), NativeMethods.fontkeyvaluetable_dotnet_class(), defaultValue.NativePointer);
            InitKeyed(rep);
            return rep;
        }

        /// <summary>
        /// A direct variable gives its value; an indirect or keyed one resolves its key in the
        /// attributes and falls back to its default value.
        /// </summary>
        public override bool TryGetValue(Daldatec.Engine.AttributeSet attributes, out Font value)
        {
            object v;
            bool found = NativeAttributes.TryGetValue(rep_, attributes.NativePointer, NativeAttributes.AsObject, out v);
            value = found ? Factory.CreateInstance<Font>((IntPtr)v) : null;
            return found;
        }
    }
}
