/*
 * Presents a native table from attribute values to LineStyle objects as a
 * KeyValueTable<LineStyle>. The static constructor registers create with Factory under the key
 * from Constants.ipw, and create stores the native pointer in rep_, which every member passes to
 * NativeAttributes. Reads go through NativeAttributes.Map and turn each stored value into a
 * LineStyle with Factory.CreateInstance. Writes go through TableSet, TableRemove and TableClear.
 * Add, AddRange, enumeration, CopyTo and the debugger view are all built on the indexer,
 * TryGetValue, ContainsKey and Keys.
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
[DebuggerTypeProxy(typeof(LineStyleKeyValueTable.LineStyleKeyValueTable_DebugView))]
public sealed class LineStyleKeyValueTable 
    :   KeyValueTable<LineStyle>
{
    /// <summary>
    /// Native table pointer set by create or init; Count, Keys, Values and every lookup and write
    /// read it, so it has to be set before any of them runs.
    /// </summary>
    private IntPtr rep_;

    /// <summary>
    /// Runs once before the type is first used, so the factory callback is in place as soon as the
    /// class is touched.
    /// </summary>
    static unsafe LineStyleKeyValueTable()
    {
        IntPtr key = new IntPtr(Constants.ipw());
        Factory.RegisterCreateInstanceCallback(key, new CreateInstanceCallback(create));
    }
    
    private static unsafe void init_Class()
    {
        IntPtr key = new IntPtr(Constants.ipw());
        Factory.RegisterCreateInstanceCallback(key, new CreateInstanceCallback(create));
    }

    /// <summary>
    /// Unlike LineStyle.create, this wraps the pointer without testing it for zero.
    /// </summary>
    internal unsafe static EngineObject create(IntPtr ptr)
    {
        LineStyleKeyValueTable obj = new LineStyleKeyValueTable(EngineObjectConstructor.Init);
        IntPtr ptr2 = new IntPtr(ptr.ToPointer());
        IntPtr ptr3 = ptr2;
        IntPtr ptr4 = new IntPtr(ptr3.ToPointer());
        ((EngineObject)obj).init(ptr4);
        obj.rep_ = ptr3;
        return obj;
    }

    protected LineStyleKeyValueTable(EngineObjectConstructor a)
        :    base(a)
    {}
        
    protected unsafe void init(IntPtr rep)
    {
        IntPtr ptr2 = new IntPtr(rep.ToPointer());
        base.init(ptr2);
        rep_ = rep;
    }
    
    /// <summary>
    /// Adds each pair from the other table in enumeration order through Add. A null or disposed
    /// value, or a key already present, throws and leaves the pairs added before it in place.
    /// </summary>
    public sealed override void AddRange(KeyValueTable<LineStyle> items) { 
        if (items == null) { 
            throw new ArgumentNullException("items");
        } 
        IEnumerator<KeyValuePair<AttributeValue, LineStyle>> enumerator = items.GetEnumerator();
        try { 
            while (enumerator.MoveNext()) { 
                KeyValuePair<AttributeValue, LineStyle> item = enumerator.Current;
                KeyValuePair<AttributeValue, LineStyle> tmp_item = item;
                Add (item);
            } 
        } finally { 
        if (enumerator != null) { 
            enumerator.Dispose();
        } 
        } 
    } 
    
    /// <summary>
    /// Same as the table overload but for any sequence; the finally block disposes the enumerator
    /// even when Add throws partway through.
    /// </summary>
    public sealed override void AddRange(IEnumerable<KeyValuePair<AttributeValue, LineStyle>> items) { 
        if (items == null) { 
            throw new ArgumentNullException("items");
        } 
        IEnumerator<KeyValuePair<AttributeValue, LineStyle>> enumerator = items.GetEnumerator();
        try { 
            while (enumerator.MoveNext()) { 
                KeyValuePair<AttributeValue, LineStyle> item = enumerator.Current;
                KeyValuePair<AttributeValue, LineStyle> tmp_item = item;
                Add (item);
            } 
        } finally { 
        if (enumerator != null) { 
            enumerator.Dispose();
        } 
        } 
    } 
    
    /// <summary>
    /// The checks run in order: null value, disposed value, then an existing key, and only then
    /// does the indexer write. Without the ContainsKey check the indexer would overwrite the old
    /// value instead of rejecting the duplicate.
    /// </summary>
    public sealed override void Add(AttributeValue key,LineStyle value) { 
    if (value == null) { 
            throw new ArgumentNullException("value");
    } 
    if (value.IsDisposed) { 
            throw new ArgumentException("Cannot access disposed LineStyle argument.", "value");
    } 
        if (ContainsKey(key)) { 
            throw new ArgumentException("An item with the same key has already been added.");
        } 
        this[key] = value;
    } 
    
    public sealed override void Add(KeyValuePair<AttributeValue,LineStyle> item) { 
        this.Add(item.Key, item.Value); 
    } 
    
    /// <summary>
    /// A pair matches only when its key is present and the LineStyle built for the stored value
    /// compares equal to item.Value with ==; a missing key gives false.
    /// </summary>
    public sealed override bool Contains(KeyValuePair<AttributeValue,LineStyle> item) { 
        bool found = false;
        LineStyle foundValue = null;
        AttributeValue key = item.Key;
        if (TryGetValue(key, out foundValue)) {
            found = foundValue == item.Value;
        } 
        return found;
    } 
    
    public sealed override void CopyTo(KeyValuePair<AttributeValue,LineStyle>[] array, int arrayIndex) { 
    if (array == null) { 
        throw new ArgumentNullException("array");
    } 
    if (arrayIndex < 0) { 
        throw new ArgumentOutOfRangeException("arrayIndex");
    } 
    // For an array of length 5 with arrayIndex 2 and Count 3, 5 - 2 = 3 is at least 3, so the
    // check passes and the pairs go into slots 2, 3 and 4; with Count 4 it throws
    // ArgumentException.
    if (((array.Rank == 1)
    && ((array.Length - arrayIndex) >= Count))
    == false) { 
        throw new ArgumentException("array");
    } 
        int i = 0;
        // Pairs are written in the order GetEnumerator yields them, which follows Keys.
        IEnumerator<KeyValuePair<AttributeValue, LineStyle>> enumerator = this.GetEnumerator();
        try { 
            while (enumerator.MoveNext()) { 
                KeyValuePair<AttributeValue, LineStyle> item = enumerator.Current;
                array[i + arrayIndex] = item;
                i++;
            } 
        } finally { 
        if (enumerator != null) { 
            enumerator.Dispose();
        } 
        } 
    } 
    
    public sealed override IEnumerator<KeyValuePair<AttributeValue, LineStyle>> GetEnumerator() { 
        // Takes a snapshot: Keys is read once and each value is fetched through the indexer into a
        // list. Changes to the table after this call don't show in the returned enumerator.
        List<KeyValuePair<AttributeValue, LineStyle>> coll = new List<KeyValuePair<AttributeValue, LineStyle>>();
        IEnumerator<AttributeValue> keysEnumerator = Keys.GetEnumerator();
        try { 
            while (keysEnumerator.MoveNext()) { 
                AttributeValue key = keysEnumerator.Current;
                AttributeValue tmp_key = key;
                KeyValuePair<AttributeValue, LineStyle> pair = new KeyValuePair<AttributeValue, LineStyle>(key, this[key]);
                coll.Add(pair);
            } 
        } finally { 
        if (keysEnumerator != null) { 
            keysEnumerator.Dispose();
        } 
        } 
        return coll.GetEnumerator();
    } 
    
    public sealed override bool Remove(KeyValuePair<AttributeValue,LineStyle> item) { 
        bool found = false;
        LineStyle foundValue = null;
        AttributeValue key = item.Key;
        // Removes the key only when its current value compares equal to item.Value with ==, so the
        // right key with another value leaves the table unchanged and returns false.
        if (TryGetValue(key, out foundValue) && (foundValue == item.Value)) {
            AttributeValue tmp_key = item.Key;
            found = Remove (tmp_key);
        } 
        return found;
    } 
    
    public sealed override int Count
    {
        // The count comes straight from the native table on each call and isn't cached.
        get { return NativeAttributes.TableSize(rep_); }
    }

    public sealed override ICollection<Daldatec.Engine.AttributeValue> Keys
    {
        get
        {
            List<Daldatec.Engine.AttributeValue> keys = new List<Daldatec.Engine.AttributeValue>();
            // Each native key object is wrapped in a new AttributeValue. The returned list is a
            // copy, so changing it doesn't change the table.
            foreach (object key in NativeAttributes.Map<object>(rep_).Keys)
            {
                keys.Add(new Daldatec.Engine.AttributeValue(key));
            }
            return keys;
        }
    }

    public sealed override ICollection<LineStyle> Values
    {
        get
        {
            List<LineStyle> values = new List<LineStyle>();
            foreach (object v in NativeAttributes.Map<object>(rep_).Values)
            {
                // Each stored value is cast to IntPtr and turned into a LineStyle by
                // Factory.CreateInstance.
                values.Add(Factory.CreateInstance<LineStyle>((IntPtr)v));
            }
            return values;
        }
    }

    /// <summary>
    /// Reading a missing key throws KeyNotFoundException; writing adds or overwrites.
    /// </summary>
    public sealed override LineStyle this[Daldatec.Engine.AttributeValue key]
    {
        get
        {
            LineStyle value;
            if (!TryGetValue(key, out value))
            {
                throw new KeyNotFoundException();
            }
            return value;
        }
        // Stores value.NativePointer, so a null value fails on the dereference; Add rejects null
        // before it gets here.
        set { NativeAttributes.TableSet(rep_, key.Value, value.NativePointer); }
    }

    public sealed override void Clear()
    {
        NativeAttributes.TableClear(rep_);
    }

    public sealed override bool ContainsKey(Daldatec.Engine.AttributeValue key)
    {
        // The native map is keyed by key.Value, the object inside the AttributeValue, not by the
        // wrapper itself.
        return NativeAttributes.Map<object>(rep_).ContainsKey(key.Value);
    }

    public sealed override bool Remove(Daldatec.Engine.AttributeValue key)
    {
        return NativeAttributes.TableRemove(rep_, key.Value);
    }

    public sealed override bool TryGetValue(Daldatec.Engine.AttributeValue key, out LineStyle value)
    {
        object v;
        bool found = NativeAttributes.Map<object>(rep_).TryGetValue(key.Value, out v);
        // A missing key leaves value null and returns false.
        value = found ? Factory.CreateInstance<LineStyle>((IntPtr)v) : null;
        return found;
    }

    public override bool IsReadOnly { 
        get { 
            return false;
        } 
    } 
    
    internal sealed class LineStyleKeyValueTable_DebugView
    {
        private LineStyleKeyValueTable coll_;

        public LineStyleKeyValueTable_DebugView(LineStyleKeyValueTable coll)
        {
            this.coll_ = coll;
        }

        [DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
        public KeyValuePair<AttributeValue, LineStyle>[] Items
        {
            get
            {
                // The array is sized by Count just before CopyTo, so CopyTo's length check passes
                // as long as the table doesn't grow between the two calls.
                KeyValuePair<AttributeValue, LineStyle>[] array = new KeyValuePair<AttributeValue, LineStyle>[coll_.Count];
                coll_.CopyTo(array, 0);
                return array;
            }
        }
    }
}

}
