/*
 * Presents a native table from attribute values to Symbol objects as a KeyValueTable<Symbol>. The
 * static constructor registers create with Factory under the key from Constants.iqs, the same
 * value SymbolAttributeVariableImpl.NewKeyed passes. create keeps the native pointer in rep_,
 * which every member hands to NativeAttributes. Lookups go through NativeAttributes.Map and turn
 * stored values into Symbol objects with Factory.CreateInstance, while writes use TableSet,
 * TableRemove and TableClear. The higher-level members rest on the indexer, TryGetValue,
 * ContainsKey and Keys.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;

using Daldatec.Engine;


namespace Daldatec.Internal.Engine
{
[EngineAttribute]
[DebuggerDisplay("Count = {Count}")]
[DebuggerTypeProxy(typeof(SymbolKeyValueTable.SymbolKeyValueTable_DebugView))]
public sealed class SymbolKeyValueTable 
    :   KeyValueTable<Symbol>
{
    /// <summary>
    /// Native table pointer assigned by create or init; every read and write goes through it, so it
    /// has to be set before any member is used.
    /// </summary>
    private IntPtr rep_;

    /// <summary>
    /// Runs once before first use of the type, so the callback is registered before Factory can be
    /// asked for this table.
    /// </summary>
    static unsafe SymbolKeyValueTable()
    {
        IntPtr key = new IntPtr(Constants.iqs());
        Factory.RegisterCreateInstanceCallback(key, new CreateInstanceCallback(create));
    }
    
    private static unsafe void init_Class()
    {
        IntPtr key = new IntPtr(Constants.iqs());
        Factory.RegisterCreateInstanceCallback(key, new CreateInstanceCallback(create));
    }

    /// <summary>
    /// The pointer is wrapped without a zero test, unlike Symbol.create.
    /// </summary>
    internal unsafe static EngineObject create(IntPtr ptr)
    {
        SymbolKeyValueTable obj = new SymbolKeyValueTable(EngineObjectConstructor.Init);
        IntPtr ptr2 = new IntPtr(ptr.ToPointer());
        IntPtr ptr3 = ptr2;
        IntPtr ptr4 = new IntPtr(ptr3.ToPointer());
        ((EngineObject)obj).init(ptr4);
        obj.rep_ = ptr3;
        return obj;
    }

    protected SymbolKeyValueTable(EngineObjectConstructor a)
        :    base(a)
    {}
        
    protected unsafe void init(IntPtr rep)
    {
        IntPtr ptr2 = new IntPtr(rep.ToPointer());
        base.init(ptr2);
        rep_ = rep;
    }
    
    /// <summary>
    /// Each pair goes through Add in enumeration order. A null or disposed value, or a repeated
    /// key, throws and keeps the pairs added before it.
    /// </summary>
    public sealed override void AddRange(KeyValueTable<Symbol> items) { 
        if (items == null) { 
            throw new ArgumentNullException("items");
        } 
        IEnumerator<KeyValuePair<AttributeValue, Symbol>> enumerator = items.GetEnumerator();
        try { 
            while (enumerator.MoveNext()) { 
                KeyValuePair<AttributeValue, Symbol> item = enumerator.Current;
                KeyValuePair<AttributeValue, Symbol> tmp_item = item;
                Add (item);
            } 
        } finally { 
        if (enumerator != null) { 
            enumerator.Dispose();
        } 
        } 
    } 
    
    /// <summary>
    /// Same loop for any sequence; the finally block disposes the enumerator even when Add throws
    /// midway.
    /// </summary>
    public sealed override void AddRange(IEnumerable<KeyValuePair<AttributeValue, Symbol>> items) { 
        if (items == null) { 
            throw new ArgumentNullException("items");
        } 
        IEnumerator<KeyValuePair<AttributeValue, Symbol>> enumerator = items.GetEnumerator();
        try { 
            while (enumerator.MoveNext()) { 
                KeyValuePair<AttributeValue, Symbol> item = enumerator.Current;
                KeyValuePair<AttributeValue, Symbol> tmp_item = item;
                Add (item);
            } 
        } finally { 
        if (enumerator != null) { 
            enumerator.Dispose();
        } 
        } 
    } 
    
    /// <summary>
    /// Order of checks is null value, disposed value, existing key, then the indexer write.
    /// Skipping ContainsKey would let the indexer replace the current value instead of throwing.
    /// </summary>
    public sealed override void Add(AttributeValue key,Symbol value) { 
    if (value == null) { 
            throw new ArgumentNullException("value");
    } 
    if (value.IsDisposed) { 
            throw new ArgumentException("Cannot access disposed Symbol argument.", "value");
    } 
        if (ContainsKey(key)) { 
            throw new ArgumentException("An item with the same key has already been added.");
        } 
        this[key] = value;
    } 
    
    public sealed override void Add(KeyValuePair<AttributeValue,Symbol> item) { 
        this.Add(item.Key, item.Value); 
    } 
    
    /// <summary>
    /// True only when the key exists and the Symbol built for its stored value equals item.Value by
    /// ==; an absent key gives false.
    /// </summary>
    public sealed override bool Contains(KeyValuePair<AttributeValue,Symbol> item) { 
        bool found = false;
        Symbol foundValue = null;
        AttributeValue key = item.Key;
        if (TryGetValue(key, out foundValue)) {
            found = foundValue == item.Value;
        } 
        return found;
    } 
    
    public sealed override void CopyTo(KeyValuePair<AttributeValue,Symbol>[] array, int arrayIndex) { 
    if (array == null) { 
        throw new ArgumentNullException("array");
    } 
    if (arrayIndex < 0) { 
        throw new ArgumentOutOfRangeException("arrayIndex");
    } 
    // Example: array length 4, arrayIndex 1 and Count 3 give 4 - 1 = 3, which is at least 3, so
    // pairs land in slots 1, 2 and 3; with arrayIndex 2 only 2 slots remain and ArgumentException
    // is thrown.
    if (((array.Rank == 1)
    && ((array.Length - arrayIndex) >= Count))
    == false) { 
        throw new ArgumentException("array");
    } 
        int i = 0;
        // Pairs are written in the order GetEnumerator yields them, which follows Keys.
        IEnumerator<KeyValuePair<AttributeValue, Symbol>> enumerator = this.GetEnumerator();
        try { 
            while (enumerator.MoveNext()) { 
                KeyValuePair<AttributeValue, Symbol> item = enumerator.Current;
                array[i + arrayIndex] = item;
                i++;
            } 
        } finally { 
        if (enumerator != null) { 
            enumerator.Dispose();
        } 
        } 
    } 
    
    public sealed override IEnumerator<KeyValuePair<AttributeValue, Symbol>> GetEnumerator() { 
        // Builds the whole list up front from Keys and the indexer, so the enumerator reflects the
        // table as it was at this call and later edits don't affect it.
        List<KeyValuePair<AttributeValue, Symbol>> coll = new List<KeyValuePair<AttributeValue, Symbol>>();
        IEnumerator<AttributeValue> keysEnumerator = Keys.GetEnumerator();
        try { 
            while (keysEnumerator.MoveNext()) { 
                AttributeValue key = keysEnumerator.Current;
                AttributeValue tmp_key = key;
                KeyValuePair<AttributeValue, Symbol> pair = new KeyValuePair<AttributeValue, Symbol>(key, this[key]);
                coll.Add(pair);
            } 
        } finally { 
        if (keysEnumerator != null) { 
            keysEnumerator.Dispose();
        } 
        } 
        return coll.GetEnumerator();
    } 
    
    public sealed override bool Remove(KeyValuePair<AttributeValue,Symbol> item) { 
        bool found = false;
        Symbol foundValue = null;
        AttributeValue key = item.Key;
        // Deletes only when the stored value equals item.Value by ==; a matching key with a
        // different value returns false and removes nothing.
        if (TryGetValue(key, out foundValue) && (foundValue == item.Value)) {
            AttributeValue tmp_key = item.Key;
            found = Remove (tmp_key);
        } 
        return found;
    } 
    
    public sealed override int Count
    {
        // Read from the native table on every call; nothing is cached.
        get { return NativeAttributes.TableSize(rep_); }
    }

    public sealed override ICollection<Daldatec.Engine.AttributeValue> Keys
    {
        get
        {
            List<Daldatec.Engine.AttributeValue> keys = new List<Daldatec.Engine.AttributeValue>();
            // Every native key is wrapped in a fresh AttributeValue. The list is detached from the
            // table, so editing it has no effect on the table.
            foreach (object key in NativeAttributes.Map<object>(rep_).Keys)
            {
                keys.Add(new Daldatec.Engine.AttributeValue(key));
            }
            return keys;
        }
    }

    public sealed override ICollection<Symbol> Values
    {
        get
        {
            List<Symbol> values = new List<Symbol>();
            foreach (object v in NativeAttributes.Map<object>(rep_).Values)
            {
                // Each stored value is cast to IntPtr and passed to Factory.CreateInstance to get
                // a Symbol.
                values.Add(Factory.CreateInstance<Symbol>((IntPtr)v));
            }
            return values;
        }
    }

    /// <summary>
    /// Reading a missing key throws KeyNotFoundException; writing adds or overwrites.
    /// </summary>
    public sealed override Symbol this[Daldatec.Engine.AttributeValue key]
    {
        get
        {
            Symbol value;
            if (!TryGetValue(key, out value))
            {
                throw new KeyNotFoundException();
            }
            return value;
        }
        // Dereferences value.NativePointer, so a null value throws NullReferenceException here;
        // Add guards against null first.
        set { NativeAttributes.TableSet(rep_, key.Value, value.NativePointer); }
    }

    public sealed override void Clear()
    {
        NativeAttributes.TableClear(rep_);
    }

    public sealed override bool ContainsKey(Daldatec.Engine.AttributeValue key)
    {
        // Keys are matched by key.Value, the object inside the AttributeValue, not by the wrapper.
        return NativeAttributes.Map<object>(rep_).ContainsKey(key.Value);
    }

    public sealed override bool Remove(Daldatec.Engine.AttributeValue key)
    {
        return NativeAttributes.TableRemove(rep_, key.Value);
    }

    public sealed override bool TryGetValue(Daldatec.Engine.AttributeValue key, out Symbol value)
    {
        object v;
        bool found = NativeAttributes.Map<object>(rep_).TryGetValue(key.Value, out v);
        // Returns false with a null value when the key is absent.
        value = found ? Factory.CreateInstance<Symbol>((IntPtr)v) : null;
        return found;
    }

    public override bool IsReadOnly { 
        get { 
            return false;
        } 
    } 
    
    internal sealed class SymbolKeyValueTable_DebugView
    {
        private SymbolKeyValueTable coll_;

        public SymbolKeyValueTable_DebugView(SymbolKeyValueTable coll)
        {
            this.coll_ = coll;
        }

        [DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
        public KeyValuePair<AttributeValue, Symbol>[] Items
        {
            get
            {
                // Count is read just before CopyTo, so CopyTo's size check holds unless the table
                // grows in between.
                KeyValuePair<AttributeValue, Symbol>[] array = new KeyValuePair<AttributeValue, Symbol>[coll_.Count];
                coll_.CopyTo(array, 0);
                return array;
            }
        }
    }
}

}
