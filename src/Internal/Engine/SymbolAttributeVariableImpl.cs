using System;
using Daldatec.Engine;

namespace Daldatec.Internal.Engine
{

/// <summary>
/// Symbol-typed attribute variable; each member is valid only for certain kinds and throws
/// InvalidOperationException otherwise.
/// </summary>
internal sealed class SymbolAttributeVariableImpl 
    :   AttributeVariableImpl<Symbol>
{
    public SymbolAttributeVariableImpl()
    {}

    public override unsafe Symbol Value { 
    get {
        if (kind_ != AttributeVariableKind.Literal) {
            throw new InvalidOperationException("This kind of attribute variable does not have a value.");
        }
        var intPtr = Constants.irb((CamLiteralVariable*)((IntPtr)rep_).ToPointer());
        // The resource pointer is read as a 32-bit int at byte offset 4 of the returned native
        // object, which ties this code to a 32-bit layout.
        var valuePtr = new IntPtr(*(int*)((byte*)intPtr + 4));
        return Factory.CreateInstance<Symbol>(valuePtr);
    } 
    }
    
    public override unsafe KeyValueTable<Symbol> Table { 
    get {
        if (kind_ != AttributeVariableKind.Keyed) {
            throw new InvalidOperationException("This kind of attribute variable does not have a KeyValueTable.");
        }
        var intPtr = Constants.iqy((CamKeyValueVariable*)((IntPtr)rep_).ToPointer());
        var valuePtr = new IntPtr(*(int*)((byte*)intPtr + 4));
        // Built as EngineObject and then cast, so the registered callback for the native type
        // decides the concrete table class; a mismatch throws InvalidCastException.
        return (KeyValueTable<Symbol>)Factory.CreateInstance<EngineObject>(valuePtr);
    }
    }
    
    /// <summary>
    /// Only Indirect and Keyed variables carry a key; Literal falls through to the throw.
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
    /// Reads the table pointer at the same offset 4 as Table and returns the native count narrowed
    /// to int.
    /// </summary>
    public sealed override unsafe int GetTableSize() { 
        if (kind_ != AttributeVariableKind.Keyed) { 
            throw new InvalidOperationException("This kind of attribute variable does not have a KeyValueTable.");
        } 
        return (int)Constants.iqt(*(int*)((byte*)Constants.iqy((CamKeyValueVariable*)((IntPtr)rep_).ToPointer()) + 4));
    } 
}

}
