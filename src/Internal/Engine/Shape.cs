/*
 * Checks Shape values and wraps engine attribute variables that hold a Shape. A direct variable
 * holds a value, an indirect one a key and optional default, and a keyed one a key, optional
 * default and table. Every accessor switches on the inherited kind_ and calls the Shape-specific
 * Module1 function on rep_, throwing InvalidOperationException when the kind lacks that member.
 * Values cross to and from the engine as their int. Keyed variables are created with
 * Module1.iuc(), the value under which ShapeKeyValueTable registers its create callback, so Table
 * can return that wrapper.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Daldatec.Internal.Engine
{
    /// <summary>
    /// Checks that a value is Rectangle or Ellipse; any other integer cast to Shape gives false.
    /// </summary>
    public sealed class ShapeVerifier
    {
        /// <summary>
        /// Private, so the class is used only through its static Verify.
        /// </summary>
        private ShapeVerifier()
        {
        }

        [return: MarshalAsAttribute(UnmanagedType.U1)]
        public static bool Verify(Daldatec.Engine.Shape value)
        {
            // Members are compared one at a time; a member added to Shape gets false here until a
            // comparison for it is added.
            if (value == Daldatec.Engine.Shape.Rectangle)
                return true;
            if (value == Daldatec.Engine.Shape.Ellipse)
                return true;
            return false;
        }
    }

    internal sealed class ShapeAttributeVariableImpl : AttributeVariableImpl<Daldatec.Engine.Shape>
    {
        public ShapeAttributeVariableImpl()
        {
        }

        public unsafe override Daldatec.Engine.Shape DefaultValue
        {
            get
            {
                // A direct variable fails inside HasDefaultValue, with its "does not have a
                // default value" message, before this "has not been set" check.
                if (!HasDefaultValue())
                    throw new InvalidOperationException("Default value has not been set.");
                Daldatec.Engine.Shape res;
                switch (kind_)
                {
                    case AttributeVariableKind.Indirect:
                        res = (Daldatec.Engine.Shape)Module1.ium((Module1.__struct__EngineObjectShapeIndirect*)((IntPtr)rep_).ToPointer());
                        break;
                    case AttributeVariableKind.Keyed:
                        res = (Daldatec.Engine.Shape)Module1.iun((Module1.__struct__EngineObjectShapeKeyed*)((IntPtr)rep_).ToPointer());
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
                        // Both kinds store the default under the "default" name as the Shape's
                        // int.
                        NativeAttributes.Set(rep_, "default", (int)value);
                        break;
                    default:
                        throw new InvalidOperationException("This kind of attribute variable does not have a default value.");
                }
            }
        }

        public unsafe override Daldatec.Engine.Shape Value
        {
            get
            {
                // Only direct variables carry a value.
                if (kind_ != AttributeVariableKind.Direct)
                    throw new InvalidOperationException("This kind of attribute variable does not have a value.");
                // Module1.iul returns a pointer to the stored int, read here and cast to Shape.
                return (Daldatec.Engine.Shape)(*((int*)Module1.iul((Module1.__struct__EngineObjectShapeDirect*)((IntPtr)rep_).ToPointer())));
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

        public unsafe override Daldatec.Engine.KeyValueTable<Daldatec.Engine.Shape> Table
        {
            get
            {
                // Only keyed variables carry a table.
                if (kind_ != AttributeVariableKind.Keyed)
                    throw new InvalidOperationException("This kind of attribute variable does not have a KeyValueTable.");
                var ptr = Module1.iui((Module1.__struct__EngineObjectShapeKeyed*)((IntPtr)rep_).ToPointer());
                // The native table pointer is the second word of the returned structure.
                IntPtr obj = new IntPtr((void*)(*((IntPtr*)((IntPtr)ptr + IntPtr.Size))));
                // Factory builds the wrapper registered for the table's type; a wrapper of another
                // type makes this cast throw InvalidCastException.
                return (Daldatec.Engine.KeyValueTable<Daldatec.Engine.Shape>)Factory.CreateInstance(obj);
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
                        // iuk and iuj both read and write: with one argument they read the key,
                        // and the setter's two-argument calls write it.
                        result = Converter.ToDotnet(Module1.iuk((Module1.__struct__EngineObjectShapeIndirect*)((IntPtr)rep_).ToPointer()));
                        break;
                    case AttributeVariableKind.Keyed:
                        result = Converter.ToDotnet(Module1.iuj((Module1.__struct__EngineObjectShapeKeyed*)((IntPtr)rep_).ToPointer()));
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
                        Module1.iuk((Module1.__struct__EngineObjectShapeIndirect*)((IntPtr)rep_).ToPointer(), Converter.ToEngine(value));
                        break;
                    case AttributeVariableKind.Keyed:
                        Module1.iuj((Module1.__struct__EngineObjectShapeKeyed*)((IntPtr)rep_).ToPointer(), Converter.ToEngine(value));
                        break;
                    default:
                        throw new InvalidOperationException("This kind of attribute variable does not have a key.");
                }
            }
        }

        public unsafe sealed override void ClearDefaultValue()
        {
            // Accepts the same kinds as DefaultValue.
            switch (kind_)
            {
                case AttributeVariableKind.Indirect:
                    Module1.iuh((Module1.__struct__EngineObjectShapeIndirect*)((IntPtr)rep_).ToPointer());
                    break;
                case AttributeVariableKind.Keyed:
                    Module1.iug((Module1.__struct__EngineObjectShapeKeyed*)((IntPtr)rep_).ToPointer());
                    break;
                default:
                    throw new InvalidOperationException("This kind of attribute variable does not have a default value.");
            }
        }

        [return: MarshalAsAttribute(UnmanagedType.U1)]
        public unsafe sealed override bool HasDefaultValue()
        {
            // Throws for a direct variable instead of returning false.
            switch (kind_)
            {
                case AttributeVariableKind.Indirect:
                    return Module1.iuf((Module1.__struct__EngineObjectShapeIndirect*)((IntPtr)rep_).ToPointer());
                case AttributeVariableKind.Keyed:
                    return Module1.iue((Module1.__struct__EngineObjectShapeKeyed*)((IntPtr)rep_).ToPointer());
                default:
                    throw new InvalidOperationException("This kind of attribute variable does not have a default value.");
            }
        }

        public unsafe sealed override int GetTableSize()
        {
            // Only keyed variables; the count comes without building the table's managed wrapper.
            if (kind_ != AttributeVariableKind.Keyed)
                throw new InvalidOperationException("This kind of attribute variable does not have a KeyValueTable.");
            var ptr = Module1.iui((Module1.__struct__EngineObjectShapeKeyed*)((IntPtr)rep_).ToPointer());
            // Uses the same table pointer as Table to get the entry count.
            int r = (int)Module1.iud(*((IntPtr*)((IntPtr)ptr + IntPtr.Size)));
            return (int)r;
        }

        public override unsafe IntPtr NewDirect(Daldatec.Engine.Shape value)
        {
            return NativeAttributes.NewDirect(Module1.kvv(), (int)value);
        }

        public override unsafe IntPtr NewIndirect(Daldatec.Engine.Atom key)
        {
            return NativeAttributes.NewIndirect(Module1.kvu(), Converter.ToEngine(key));
        }

        public override unsafe IntPtr NewIndirect(Daldatec.Engine.Atom key, Daldatec.Engine.Shape defaultValue)
        {
            return NativeAttributes.NewIndirect(Module1.kvu(), Converter.ToEngine(key), (int)defaultValue);
        }

        public override unsafe IntPtr NewKeyed(Daldatec.Engine.Atom key)
        {
            // Module1.iuc() matches the value ShapeKeyValueTable registers with Factory.
            return NativeAttributes.NewKeyed(Module1.kvt(), Converter.ToEngine(key), Module1.iuc());
        }

        public override unsafe IntPtr NewKeyed(Daldatec.Engine.Atom key, Daldatec.Engine.Shape defaultValue)
        {
            return NativeAttributes.NewKeyed(Module1.kvt(), Converter.ToEngine(key), Module1.iuc(), (int)defaultValue);
        }

        /// <summary>
        /// A direct variable gives its value; an indirect or keyed one resolves its key in the
        /// attributes and falls back to its default value.
        /// </summary>
        public override bool TryGetValue(Daldatec.Engine.AttributeSet attributes, out Daldatec.Engine.Shape value)
        {
            object v;
            // A found value is unboxed as int before the Shape cast.
            bool found = NativeAttributes.TryGetValue(rep_, attributes.NativePointer, NativeAttributes.AsEnum, out v);
            // On a miss value is Shape's zero value, returned with false.
            value = found ? (Daldatec.Engine.Shape)(int)v : default(Daldatec.Engine.Shape);
            return found;
        }
    }

}
