/*
 * Presents a native table from attribute values to fonts as a KeyValueTable<Font>. It is
 * registered with the Factory under the class key that FontAttributeVariableImpl uses as its
 * TableClass. Every member works on rep_ through NativeAttributes. Fonts are stored as their
 * native pointers, and each read wraps the stored pointer again through
 * Factory.CreateInstance<Font>. Add rejects null and disposed fonts before any native write.
 * Enumeration, Keys and Values return lists copied at the time of the call, and the pair-based
 * members are built from TryGetValue, ContainsKey, the indexer and Remove.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;

using Daldatec.Engine;


namespace Daldatec.Internal.Engine
{
/// <summary>
/// Wraps a native table that maps attribute values to fonts; its rules are identical to those of
/// LineStyleKeyValueTable.
/// </summary>
[EngineAttribute]
[DebuggerDisplay("Count = {Count}")]
[DebuggerTypeProxy(typeof(FontKeyValueTable.FontKeyValueTable_DebugView))]
public sealed class FontKeyValueTable 
    :   KeyValueTable<Font>
{
    /// <summary>
    /// Native table pointer passed to every NativeAttributes call; create or init sets it together
    /// with the base reference.
    /// </summary>
    private IntPtr rep_;

    /// <summary>
    /// Makes Factory.CreateInstance produce this wrapper for pointers of the native font table
    /// class, including the table behind a Keyed Font attribute variable.
    /// </summary>
    static unsafe FontKeyValueTable()
    {
        IntPtr key = new IntPtr(NativeMethods.fontkeyvaluetable_dotnet_class());
        Factory.RegisterCreateInstanceCallback(key, new CreateInstanceCallback(create));
    }
    
    /// <summary>
    /// Same registration as the static constructor, with the same key and callback.
    /// </summary>
    private static unsafe void init_Class()
    {
        IntPtr key = new IntPtr(NativeMethods.fontkeyvaluetable_dotnet_class());
        Factory.RegisterCreateInstanceCallback(key, new CreateInstanceCallback(create));
    }

    /// <summary>
    /// Wraps the pointer without a zero check, unlike Font.create.
    /// </summary>
    internal unsafe static EngineObject create(IntPtr ptr)
    {
        // Built with the Init tag, so nothing native is created and the wrapper adopts ptr.
        FontKeyValueTable obj = new FontKeyValueTable(EngineObjectConstructor.Init);
        IntPtr ptr2 = new IntPtr(ptr.ToPointer());
        IntPtr ptr3 = ptr2;
        // ptr2, ptr3 and ptr4 all hold the address in ptr. The cast below makes the call resolve
        // to EngineObject.init, which takes the reference. rep_ is then set by hand, as this
        // class's init would do.
        IntPtr ptr4 = new IntPtr(ptr3.ToPointer());
        ((EngineObject)obj).init(ptr4);
        obj.rep_ = ptr3;
        return obj;
    }

    protected FontKeyValueTable(EngineObjectConstructor a)
        :    base(a)
    {}
        
    /// <summary>
    /// Hides EngineObject.init: it takes the reference on the pointer and keeps it in rep_. create
    /// performs the same steps directly.
    /// </summary>
    protected unsafe void init(IntPtr rep)
    {
        IntPtr ptr2 = new IntPtr(rep.ToPointer());
        base.init(ptr2);
        rep_ = rep;
    }
    
    /// <summary>
    /// Each pair goes through Add, so a null or disposed font or a key already present throws
    /// partway, and the pairs added before it remain. The finally block disposes the enumerator
    /// even then.
    /// </summary>
    public sealed override void AddRange(KeyValueTable<Font> items) { 
        if (items == null) { 
            throw new ArgumentNullException("items");
        } 
        IEnumerator<KeyValuePair<AttributeValue, Font>> enumerator = items.GetEnumerator();
        try { 
            while (enumerator.MoveNext()) { 
                KeyValuePair<AttributeValue, Font> item = enumerator.Current;
                KeyValuePair<AttributeValue, Font> tmp_item = item;
                Add (item);
            } 
        } finally { 
        if (enumerator != null) { 
            enumerator.Dispose();
        } 
        } 
    } 
    
    /// <summary>
    /// Same rules for any sequence of pairs; a key repeated within items throws at its second
    /// occurrence.
    /// </summary>
    public sealed override void AddRange(IEnumerable<KeyValuePair<AttributeValue, Font>> items) { 
        if (items == null) { 
            throw new ArgumentNullException("items");
        } 
        IEnumerator<KeyValuePair<AttributeValue, Font>> enumerator = items.GetEnumerator();
        try { 
            while (enumerator.MoveNext()) { 
                KeyValuePair<AttributeValue, Font> item = enumerator.Current;
                KeyValuePair<AttributeValue, Font> tmp_item = item;
                Add (item);
            } 
        } finally { 
        if (enumerator != null) { 
            enumerator.Dispose();
        } 
        } 
    } 
    
    public sealed override void Add(AttributeValue key,Font value) { 
    if (value == null) { 
            throw new ArgumentNullException("value");
    } 
    // A disposed Font has released its native reference and its NativePointer is zero, so storing
    // it would write a zero pointer into the table.
    if (value.IsDisposed) { 
            throw new ArgumentException("Cannot access disposed Font argument.", "value");
    } 
        // Checked after the value, so a bad value is reported before a duplicate key. The indexer
        // setter would overwrite instead of throwing.
        if (ContainsKey(key)) { 
            throw new ArgumentException("An item with the same key has already been added.");
        } 
        this[key] = value;
    } 
    
    public sealed override void Add(KeyValuePair<AttributeValue,Font> item) { 
        this.Add(item.Key, item.Value); 
    } 
    
    /// <summary>
    /// Matches only if the stored value == item.Value, reference equality unless Font overloads
    /// it.
    /// </summary>
    public sealed override bool Contains(KeyValuePair<AttributeValue,Font> item) { 
        bool found = false;
        Font foundValue = null;
        AttributeValue key = item.Key;
        if (TryGetValue(key, out foundValue)) {
            found = foundValue == item.Value;
        } 
        return found;
    } 
    
    public sealed override void CopyTo(KeyValuePair<AttributeValue,Font>[] array, int arrayIndex) { 
    if (array == null) { 
        throw new ArgumentNullException("array");
    } 
    if (arrayIndex < 0) { 
        throw new ArgumentOutOfRangeException("arrayIndex");
    } 
    // Example: with Count 2, array length 4 and arrayIndex 2, slots 2 and 3 are filled. With
    // arrayIndex 3 only one slot remains, so ArgumentException is thrown. An arrayIndex beyond the
    // array also throws here, because its negative difference is below any count.
    if (((array.Rank == 1)
    && ((array.Length - arrayIndex) >= Count))
    == false) { 
        throw new ArgumentException("array");
    } 
        int i = 0;
        // Iterates the snapshot from GetEnumerator, which holds one font wrapper per entry.
        IEnumerator<KeyValuePair<AttributeValue, Font>> enumerator = this.GetEnumerator();
        try { 
            while (enumerator.MoveNext()) { 
                KeyValuePair<AttributeValue, Font> item = enumerator.Current;
                array[i + arrayIndex] = item;
                i++;
            } 
        } finally { 
        if (enumerator != null) { 
            enumerator.Dispose();
        } 
        } 
    } 
    
    public sealed override IEnumerator<KeyValuePair<AttributeValue, Font>> GetEnumerator() { 
        // The pairs are collected into a list before enumeration starts, so later changes to the
        // table are not seen and do not invalidate the enumerator. Each key costs one more native
        // lookup through the indexer.
        List<KeyValuePair<AttributeValue, Font>> coll = new List<KeyValuePair<AttributeValue, Font>>();
        IEnumerator<AttributeValue> keysEnumerator = Keys.GetEnumerator();
        try { 
            while (keysEnumerator.MoveNext()) { 
                AttributeValue key = keysEnumerator.Current;
                AttributeValue tmp_key = key;
                KeyValuePair<AttributeValue, Font> pair = new KeyValuePair<AttributeValue, Font>(key, this[key]);
                coll.Add(pair);
            } 
        } finally { 
        if (keysEnumerator != null) { 
            keysEnumerator.Dispose();
        } 
        } 
        return coll.GetEnumerator();
    } 
    
    public sealed override bool Remove(KeyValuePair<AttributeValue,Font> item) { 
        bool found = false;
        Font foundValue = null;
        AttributeValue key = item.Key;
        // Removes only when the stored font equals item.Value under ==; otherwise nothing is
        // removed and false is returned.
        if (TryGetValue(key, out foundValue) && (foundValue == item.Value)) {
            AttributeValue tmp_key = item.Key;
            found = Remove (tmp_key);
        } 
        return found;
    } 
    
    public sealed override int Count
    {
        // Read from the native table on every call.
        get { return NativeAttributes.TableSize(rep_); }
    }

    public sealed override ICollection<Daldatec.Engine.AttributeValue> Keys
    {
        get
        {
            List<Daldatec.Engine.AttributeValue> keys = new List<Daldatec.Engine.AttributeValue>();
            // Each raw key is wrapped in a new AttributeValue. The list is a copy, so changes to
            // it do not reach the table.
            foreach (object key in NativeAttributes.Map<object>(rep_).Keys)
            {
                keys.Add(new Daldatec.Engine.AttributeValue(key));
            }
            return keys;
        }
    }

    public sealed override ICollection<Font> Values
    {
        get
        {
            List<Font> values = new List<Font>();
            foreach (object v in NativeAttributes.Map<object>(rep_).Values)
            {
                // Each stored value is a native font pointer, turned back into a Font by the
                // Factory.
                values.Add(Factory.CreateInstance<Font>((IntPtr)v));
            }
            return values;
        }
    }

    /// <summary>
    /// Reading a missing key throws KeyNotFoundException; writing adds or overwrites.
    /// </summary>
    public sealed override Font this[Daldatec.Engine.AttributeValue key]
    {
        get
        {
            Font value;
            if (!TryGetValue(key, out value))
            {
                throw new KeyNotFoundException();
            }
            return value;
        }
        // Stores the font's native pointer under the raw key value. It does none of the checks Add
        // makes, and it overwrites an existing key.
        set { NativeAttributes.TableSet(rep_, key.Value, value.NativePointer); }
    }

    public sealed override void Clear()
    {
        NativeAttributes.TableClear(rep_);
    }

    public sealed override bool ContainsKey(Daldatec.Engine.AttributeValue key)
    {
        return NativeAttributes.Map<object>(rep_).ContainsKey(key.Value);
    }

    public sealed override bool Remove(Daldatec.Engine.AttributeValue key)
    {
        // Returns what the native removal reports, which Remove(pair) passes on as its result.
        return NativeAttributes.TableRemove(rep_, key.Value);
    }

    public sealed override bool TryGetValue(Daldatec.Engine.AttributeValue key, out Font value)
    {
        object v;
        bool found = NativeAttributes.Map<object>(rep_).TryGetValue(key.Value, out v);
        // On a miss the out value is null; on a hit the stored pointer is wrapped as a Font.
        value = found ? Factory.CreateInstance<Font>((IntPtr)v) : null;
        return found;
    }

    public override bool IsReadOnly { 
        get { 
            return false;
        } 
    } 
    
    /// <summary>
    /// Debugger view that shows the table as its pairs, listed directly beneath it through
    /// RootHidden.
    /// </summary>
    internal sealed class FontKeyValueTable_DebugView
    {
        private FontKeyValueTable coll_;

        public FontKeyValueTable_DebugView(FontKeyValueTable coll)
        {
            this.coll_ = coll;
        }

        [DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
        public KeyValuePair<AttributeValue, Font>[] Items
        {
            get
            {
                // Sized to Count, which exactly satisfies CopyTo's room check at index 0.
                KeyValuePair<AttributeValue, Font>[] array = new KeyValuePair<AttributeValue, Font>[coll_.Count];
                coll_.CopyTo(array, 0);
                return array;
            }
        }
    }
}

}
