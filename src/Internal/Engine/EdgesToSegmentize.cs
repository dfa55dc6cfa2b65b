/*
 * Wraps engine attribute variables whose values are EdgesToSegmentize members, and checks such
 * values. A variable is one of three kinds, held in the inherited kind_ field. A direct variable
 * holds a value. An indirect variable holds a key and an optional default. A keyed variable holds
 * a key, an optional default and a key-value table. Each accessor switches on kind_ and passes
 * rep_, the native handle, to the matching Module1 call, throwing InvalidOperationException when
 * the kind lacks that member. NewKeyed passes Module1.itg(), the value under which
 * EdgesToSegmentizeKeyValueTable registers its create callback, so Table can later wrap the
 * variable's native table in that class.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Daldatec.Internal.Engine
{
    public sealed class EdgesToSegmentizeVerifier
    {
        /// <summary>
        /// Private, so the class is used only through its static Verify.
        /// </summary>
        private EdgesToSegmentizeVerifier()
        {
        }

        [return: MarshalAsAttribute(UnmanagedType.U1)]
        public static bool Verify(Daldatec.Engine.EdgesToSegmentize value)
        {
            // True only for None, ClippedPolygons and All; any other integer cast to the enum,
            // such as (EdgesToSegmentize)99, falls to default and gives false.
            switch (value)
            {
                case Daldatec.Engine.EdgesToSegmentize.None:
                    return true;
                case Daldatec.Engine.EdgesToSegmentize.ClippedPolygons:
                    return true;
                case Daldatec.Engine.EdgesToSegmentize.All:
                    return true;
                default:
                    return false;
            }
        }
    }

    /// <summary>
    /// Declares no fields of its own; every member works on the inherited kind_ and rep_.
    /// </summary>
    internal sealed class EdgesToSegmentizeAttributeVariableImpl : AttributeVariableImpl<Daldatec.Engine.EdgesToSegmentize>
    {
        public EdgesToSegmentizeAttributeVariableImpl()
        {
        }

        public unsafe override Daldatec.Engine.EdgesToSegmentize DefaultValue
        {
            get
            {
                // HasDefaultValue runs first and itself throws for a direct variable, so a direct
                // variable gets the "does not have a default value" message rather than "has not
                // been set".
                if (!HasDefaultValue())
                    throw new InvalidOperationException("Default value has not been set.");
                Daldatec.Engine.EdgesToSegmentize res;
                switch (kind_)
                {
                    case AttributeVariableKind.Indirect:
                        res = (Daldatec.Engine.EdgesToSegmentize)Module1.itq((Module1.__struct__EngineObjectEdgesToSegmentizeIndirect*)((IntPtr)rep_).ToPointer());
                        break;
                    case AttributeVariableKind.Keyed:
                        res = (Daldatec.Engine.EdgesToSegmentize)Module1.itr((Module1.__struct__EngineObjectEdgesToSegmentizeKeyed*)((IntPtr)rep_).ToPointer());
                        break;
                    default:
                        throw new InvalidOperationException("This kind of attribute variable does not have a default value.");
                }
                return res;
            }
            set
            {
                switch (kind_)
                {
                    case AttributeVariableKind.Indirect:
                    case AttributeVariableKind.Keyed:
                        // Both kinds store the default under the same "default" name, as the
                        // enum's underlying int.
                        NativeAttributes.Set(rep_, "default", (int)value);
                        break;
                    default:
                        throw new InvalidOperationException("This kind of attribute variable does not have a default value.");
                }
            }
        }

        public unsafe override Daldatec.Engine.EdgesToSegmentize Value
        {
            get
            {
                // Only direct variables carry a value; indirect and keyed ones throw here.
                if (kind_ != AttributeVariableKind.Direct)
                    throw new InvalidOperationException("This kind of attribute variable does not have a value.");
                // Module1.itp returns a pointer to the stored int, which is read and cast back to
                // the enum.
                return (Daldatec.Engine.EdgesToSegmentize)(*((int*)Module1.itp((Module1.__struct__EngineObjectEdgesToSegmentizeDirect*)((IntPtr)rep_).ToPointer())));
            }
            set
            {
                if (kind_ != AttributeVariableKind.Direct)
                {
                    throw new InvalidOperationException("This kind of attribute variable does not have a value.");
                }
                NativeAttributes.Set(rep_, "value", (int)value);
            }
        }

        public unsafe override Daldatec.Engine.KeyValueTable<Daldatec.Engine.EdgesToSegmentize> Table
        {
            get
            {
                // Only keyed variables carry a table.
                if (kind_ != AttributeVariableKind.Keyed)
                    throw new InvalidOperationException("This kind of attribute variable does not have a KeyValueTable.");
                var ptr = Module1.itm((Module1.__struct__EngineObjectEdgesToSegmentizeKeyed*)((IntPtr)rep_).ToPointer());
                // The native table pointer is the second word of the returned structure.
                IntPtr obj = new IntPtr((void*)(*((IntPtr*)((IntPtr)ptr + IntPtr.Size))));
                // Factory.CreateInstance builds the wrapper registered for the table's type; a
                // wrapper of any other type would make this cast throw InvalidCastException.
                return (Daldatec.Engine.KeyValueTable<Daldatec.Engine.EdgesToSegmentize>)Factory.CreateInstance(obj);
            }
        }

        public unsafe override Daldatec.Engine.Atom Key
        {
            get
            {
                Daldatec.Engine.Atom result;
                switch (kind_)
                {
                    case AttributeVariableKind.Indirect:
                        result = Converter.ToDotnet(Module1.ito((Module1.__struct__EngineObjectEdgesToSegmentizeIndirect*)((IntPtr)rep_).ToPointer()));
                        break;
                    case AttributeVariableKind.Keyed:
                        result = Converter.ToDotnet(Module1.itn((Module1.__struct__EngineObjectEdgesToSegmentizeKeyed*)((IntPtr)rep_).ToPointer()));
                        break;
                    default:
                        throw new InvalidOperationException("This kind of attribute variable does not have a key.");
                }
                return result;
            }

            set
            {
                switch (kind_)
                {
                    case AttributeVariableKind.Indirect:
                        Module1.ito((Module1.__struct__EngineObjectEdgesToSegmentizeIndirect*)((IntPtr)rep_).ToPointer(), Converter.ToEngine(value));
                        break;
                    case AttributeVariableKind.Keyed:
                        Module1.itn((Module1.__struct__EngineObjectEdgesToSegmentizeKeyed*)((IntPtr)rep_).ToPointer(), Converter.ToEngine(value));
                        break;
                    default:
                        throw new InvalidOperationException("This kind of attribute variable does not have a key.");
                }
            }
        }

        public unsafe sealed override void ClearDefaultValue()
        {
            // Accepts the same two kinds as DefaultValue and HasDefaultValue.
            switch (kind_)
            {
                case AttributeVariableKind.Indirect:
                    Module1.itl((Module1.__struct__EngineObjectEdgesToSegmentizeIndirect*)((IntPtr)rep_).ToPointer());
                    break;
                case AttributeVariableKind.Keyed:
                    Module1.itk((Module1.__struct__EngineObjectEdgesToSegmentizeKeyed*)((IntPtr)rep_).ToPointer());
                    break;
                default:
                    throw new InvalidOperationException("This kind of attribute variable does not have a default value.");
            }
        }

        [return: MarshalAsAttribute(UnmanagedType.U1)]
        public unsafe sealed override bool HasDefaultValue()
        {
            // Throws for a direct variable instead of returning false, and the DefaultValue getter
            // passes that exception on.
            switch (kind_)
            {
                case AttributeVariableKind.Indirect:
                    return Module1.itj((Module1.__struct__EngineObjectEdgesToSegmentizeIndirect*)((IntPtr)rep_).ToPointer());
                case AttributeVariableKind.Keyed:
                    return Module1.iti((Module1.__struct__EngineObjectEdgesToSegmentizeKeyed*)((IntPtr)rep_).ToPointer());
                default:
                    throw new InvalidOperationException("This kind of attribute variable does not have a default value.");
            }
        }

        public unsafe sealed override int GetTableSize()
        {
            // Like Table, only keyed variables; the count is read from the native table without
            // building its managed wrapper.
            if (kind_ != AttributeVariableKind.Keyed)
                throw new InvalidOperationException("This kind of attribute variable does not have a KeyValueTable.");
            var ptr = Module1.itm((Module1.__struct__EngineObjectEdgesToSegmentizeKeyed*)((IntPtr)rep_).ToPointer());
            // Reads the same table pointer as Table and asks the engine for its entry count.
            int r = (int)Module1.ith(*((IntPtr*)((IntPtr)ptr + IntPtr.Size)));
            return (int)r;
        }

        public override unsafe IntPtr NewDirect(Daldatec.Engine.EdgesToSegmentize value)
        {
            // The New methods differ in their first argument, Module1.kvy, kvx or kvw, and pass
            // the enum as its int; each returns the native handle.
            return NativeAttributes.NewDirect(Module1.kvy(), (int)value);
        }

        public override unsafe IntPtr NewIndirect(Daldatec.Engine.Atom key)
        {
            return NativeAttributes.NewIndirect(Module1.kvx(), Converter.ToEngine(key));
        }

        public override unsafe IntPtr NewIndirect(Daldatec.Engine.Atom key, Daldatec.Engine.EdgesToSegmentize defaultValue)
        {
            return NativeAttributes.NewIndirect(Module1.kvx(), Converter.ToEngine(key), (int)defaultValue);
        }

        public override unsafe IntPtr NewKeyed(Daldatec.Engine.Atom key)
        {
            // Module1.itg() is the same value EdgesToSegmentizeKeyValueTable registers with
            // Factory, which is what lets Table wrap this variable's table.
            return NativeAttributes.NewKeyed(Module1.kvw(), Converter.ToEngine(key), Module1.itg());
        }

        public override unsafe IntPtr NewKeyed(Daldatec.Engine.Atom key, Daldatec.Engine.EdgesToSegmentize defaultValue)
        {
            return NativeAttributes.NewKeyed(Module1.kvw(), Converter.ToEngine(key), Module1.itg(), (int)defaultValue);
        }

        /// <summary>
        /// A direct variable gives its value; an indirect or keyed one resolves its key in the
        /// attributes and falls back to its default value.
        /// </summary>
        public override bool TryGetValue(Daldatec.Engine.AttributeSet attributes, out Daldatec.Engine.EdgesToSegmentize value)
        {
            object v;
            // The found value is unboxed as int before the enum cast, so a boxed value of any
            // other type would throw InvalidCastException.
            bool found = NativeAttributes.TryGetValue(rep_, attributes.NativePointer, NativeAttributes.AsEnum, out v);
            // On a miss value is the enum's zero value, returned together with false.
            value = found ? (Daldatec.Engine.EdgesToSegmentize)(int)v : default(Daldatec.Engine.EdgesToSegmentize);
            return found;
        }
    }

}
