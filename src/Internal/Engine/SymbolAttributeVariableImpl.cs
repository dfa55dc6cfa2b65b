/*
 * Implements an attribute variable holding Symbol values in one of three kinds held in kind_.
 * Direct carries a value, Indirect carries a key and an optional default, and Keyed carries a key,
 * an optional default and a key-value table. Each member checks kind_ first and throws
 * InvalidOperationException for a kind it doesn't serve, then works on the native variable at
 * rep_. The New methods build the native variable for each kind. TryGetValue resolves the variable
 * against an AttributeSet, and native pointers come back as Symbol objects through
 * Factory.CreateInstance.
 */
using System;
using Daldatec.Engine;

namespace Daldatec.Internal.Engine
{

internal sealed class SymbolAttributeVariableImpl 
    :   AttributeVariableImpl<Symbol>
{
    public SymbolAttributeVariableImpl()
    {}

    public override Symbol DefaultValue
    {
        get
        {
            // For a Direct variable HasDefaultValue throws first, so the Direct error comes from
            // there. For Indirect or Keyed, an unset default gives the "not been set" message.
            if (!HasDefaultValue())
            {
                throw new InvalidOperationException("Default value has not been set.");
            }
            object v = NativeAttributes.Get(rep_, "default");
            return Factory.CreateInstance<Symbol>((IntPtr)v);
        }
        set
        {
            switch (kind_)
            {
                case AttributeVariableKind.Indirect:
                case AttributeVariableKind.Keyed:
                    // Indirect and Keyed both store the default in the same "default" entry.
                    NativeAttributes.Set(rep_, "default", value.NativePointer);
                    break;
                default:
                    throw new InvalidOperationException("This kind of attribute variable does not have a default value.");
            }
        }
    }

    public override unsafe Symbol Value { 
    get {
        if (kind_ != AttributeVariableKind.Direct) {
            throw new InvalidOperationException("This kind of attribute variable does not have a value.");
        }
        var intPtr = Constants.irb((CamLiteralVariable*)((IntPtr)rep_).ToPointer());
        // The resource pointer is the second word of the returned native handle.
        var valuePtr = *(IntPtr*)((byte*)intPtr + IntPtr.Size);
        return Factory.CreateInstance<Symbol>(valuePtr);
    } 
    set {
        if (kind_ != AttributeVariableKind.Direct) {
            throw new InvalidOperationException("This kind of attribute variable does not have a value.");
        }
        // The setter writes the "value" entry, while the getter reads through Constants.irb; both
        // accept only Direct.
        NativeAttributes.Set(rep_, "value", value.NativePointer);
    }
    }
    
    public override unsafe KeyValueTable<Symbol> Table { 
    get {
        if (kind_ != AttributeVariableKind.Keyed) {
            throw new InvalidOperationException("This kind of attribute variable does not have a KeyValueTable.");
        }
        var intPtr = Constants.iqy((CamKeyValueVariable*)((IntPtr)rep_).ToPointer());
        // As in Value, the table pointer is the second word of the handle returned for the Keyed
        // variable.
        var valuePtr = *(IntPtr*)((byte*)intPtr + IntPtr.Size);
        // Factory wraps the pointer as an EngineObject and the cast to KeyValueTable<Symbol>
        // throws InvalidCastException if the wrapper is some other type.
        return (KeyValueTable<Symbol>)Factory.CreateInstance<EngineObject>(valuePtr);
    }
    }
    
    /// <summary>
    /// Only Indirect and Keyed variables carry a key; Direct falls through to the throw.
    /// </summary>
    public override unsafe Atom Key { 
    get { 
        switch (kind_) { 
        case AttributeVariableKind.Indirect: 
            return Converter.ToDotnet(Constants.ira((CamIndirectVariable*)((IntPtr)rep_).ToPointer())); 
        case AttributeVariableKind.Keyed: 
            return Converter.ToDotnet(Constants.iqz((CamKeyValueVariable*)((IntPtr)rep_).ToPointer())); 
        }
        throw new InvalidOperationException("This kind of attribute variable does not have a key.");
    } 
    set { 
        switch (kind_) { 
        case AttributeVariableKind.Indirect: 
            // Uses the same native accessors as the getter, with the converted key as a second
            // argument.
            Constants.ira((CamIndirectVariable*)((IntPtr)rep_).ToPointer(), Converter.ToEngine (value));
        break; 
        case AttributeVariableKind.Keyed: 
            Constants.iqz((CamKeyValueVariable*)((IntPtr)rep_).ToPointer(), Converter.ToEngine (value));
        break; 
        default: 
            throw new InvalidOperationException("This kind of attribute variable does not have a key.");
        } 
    } 
    } 
    
    /// <summary>
    /// Indirect and Keyed clear their default through separate native calls; Direct has no default,
    /// so clearing it throws.
    /// </summary>
    public sealed override unsafe void ClearDefaultValue() { 
        switch (kind_) { 
        case AttributeVariableKind.Indirect: 
            Constants.iqx((CamIndirectVariable*)((IntPtr)rep_).ToPointer());
        break; 
        case AttributeVariableKind.Keyed: 
            Constants.iqw((CamKeyValueVariable*)((IntPtr)rep_).ToPointer());
        break; 
        default: 
            throw new InvalidOperationException("This kind of attribute variable does not have a default value.");
        } 
    } 
    
    /// <summary>
    /// Direct throws instead of returning false, so a caller that may hold a Direct variable has to
    /// check its kind before asking.
    /// </summary>
    public sealed override unsafe bool HasDefaultValue() { 
        switch (kind_) { 
        case AttributeVariableKind.Indirect: 
            return Constants.iqv((CamIndirectVariable*)((IntPtr)rep_).ToPointer());
        case AttributeVariableKind.Keyed: 
            return Constants.iqu((CamKeyValueVariable*)((IntPtr)rep_).ToPointer());
        }
        throw new InvalidOperationException("This kind of attribute variable does not have a default value.");
    } 
    
    /// <summary>
    /// Reads the same table pointer as Table and returns the native count narrowed to int.
    /// </summary>
    public sealed override unsafe int GetTableSize() { 
        if (kind_ != AttributeVariableKind.Keyed) { 
            throw new InvalidOperationException("This kind of attribute variable does not have a KeyValueTable.");
        } 
        // Fetches the table pointer the same way Table does and passes it to Constants.iqt for the
        // count.
        return (int)Constants.iqt(*(IntPtr*)((byte*)Constants.iqy((CamKeyValueVariable*)((IntPtr)rep_).ToPointer()) + IntPtr.Size));
    } 

    public override unsafe IntPtr NewDirect(Symbol value)
    {
        // Module1.kwh, kwg and kwf supply the first argument for the Direct, Indirect and Keyed
        // constructors respectively.
        return NativeAttributes.NewDirect(Module1.kwh(), value.NativePointer);
    }

    public override unsafe IntPtr NewIndirect(Daldatec.Engine.Atom key)
    {
        return NativeAttributes.NewIndirect(Module1.kwg(), Converter.ToEngine(key));
    }

    public override unsafe IntPtr NewIndirect(Daldatec.Engine.Atom key, Symbol defaultValue)
    {
        return NativeAttributes.NewIndirect(Module1.kwg(), Converter.ToEngine(key), defaultValue.NativePointer);
    }

    public override unsafe IntPtr NewKeyed(Daldatec.Engine.Atom key)
    {
        // Constants.iqs() is the same value SymbolKeyValueTable registers its create callback
        // under.
        return NativeAttributes.NewKeyed(Module1.kwf(), Converter.ToEngine(key), Constants.iqs());
    }

    public override unsafe IntPtr NewKeyed(Daldatec.Engine.Atom key, Symbol defaultValue)
    {
        return NativeAttributes.NewKeyed(Module1.kwf(), Converter.ToEngine(key), Constants.iqs(), defaultValue.NativePointer);
    }

    /// <summary>
    /// A direct variable gives its value; an indirect or keyed one resolves its key in the
    /// attributes and falls back to its default value.
    /// </summary>
    public override bool TryGetValue(Daldatec.Engine.AttributeSet attributes, out Symbol value)
    {
        object v;
        bool found = NativeAttributes.TryGetValue(rep_, attributes.NativePointer, NativeAttributes.AsObject, out v);
        // A miss leaves value null and returns false.
        value = found ? Factory.CreateInstance<Symbol>((IntPtr)v) : null;
        return found;
    }
}

}
