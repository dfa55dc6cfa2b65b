/*
 * Presents a native engine table of EdgesToSegmentize values, keyed by AttributeValue, as a .NET
 * dictionary-style collection. The constructor is protected and the class sealed, so instances
 * come from create, which the static constructor registers with Factory under Module1.itg(). When
 * Factory calls create, the native pointer it passes becomes rep_. Reads and writes go straight to
 * the native table through NativeAttributes, with keys passed as their raw key.Value and values
 * stored as ints. Keys, Values and GetEnumerator build a fresh list on every call. The pair-based
 * members rest on ContainsKey, TryGetValue, the indexer and Remove(key).
 */
using System;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Daldatec.Engine;

namespace Daldatec.Internal.Engine
{
    [EngineAttribute]
    [DebuggerTypeProxyAttribute(typeof(EdgesToSegmentizeKeyValueTable.EdgesToSegmentizeKeyValueTable_DebugView))]
    [DebuggerDisplayAttribute("Count = {Count}")]
    public sealed class EdgesToSegmentizeKeyValueTable : Daldatec.Engine.KeyValueTable<Daldatec.Engine.EdgesToSegmentize>
    {
        /// <summary>
        /// Runs once before the type is first used; this registration is what lets
        /// Factory.CreateInstance, as called by the attribute variable's Table, map native tables
        /// of this type to this wrapper.
        /// </summary>
        static unsafe EdgesToSegmentizeKeyValueTable()
        {
            IntPtr cpp_type_name__ = new IntPtr((void*)Module1.itg());
            Factory.RegisterCreateInstanceCallback(cpp_type_name__, new CreateInstanceCallback(create));
        }

        /// <summary>
        /// Repeats the static constructor's registration; it is private and hides the base member
        /// of the same name with new.
        /// </summary>
        private static unsafe new void init_Class()
        {
            IntPtr cpp_type_name__ = new IntPtr((void*)Module1.itg());
            Factory.RegisterCreateInstanceCallback(cpp_type_name__, new CreateInstanceCallback(create));
        }

        internal static unsafe Daldatec.Engine.EngineObject create(IntPtr ptr)
        {
            // The wrapper is created first and bound afterwards: the base part receives the
            // pointer through EngineObject.init, and rep_ keeps the same address for the table
            // calls.
            EdgesToSegmentizeKeyValueTable table = new EdgesToSegmentizeKeyValueTable(EngineObject.EngineObjectConstructor.Init);
            IntPtr baseRep;
            
            IntPtr rep;
            // temp, rep and baseRep all hold the address that was passed in.
            IntPtr temp = new IntPtr(ptr.ToPointer());
            rep = temp;
            baseRep = new IntPtr(rep.ToPointer());
            
            ((EngineObject)table).init(baseRep);
            // Assigned after the base init, so the table members and the base share one native
            // pointer.
            table.rep_ = rep;
            
            return (EdgesToSegmentizeKeyValueTable)table;
        }

        /// <summary>
        /// Native handle of the table; every NativeAttributes call in this class passes it.
        /// </summary>
        private IntPtr rep_;

        /// <exclude />
        protected EdgesToSegmentizeKeyValueTable(EngineObject.EngineObjectConstructor constructor) : base (constructor)
        {
        }

        /// <exclude />
        protected unsafe new void init(IntPtr rep)
        {
            // Binds the base and rep_ to the same pointer, as create does.
            IntPtr baseRep = new IntPtr(rep.ToPointer());
            base.init(baseRep);
            rep_ = rep;
        }


        /// <summary>
        ///  Copies the elements of 'items' to this instance.
        /// </summary>
        /// <remarks>
        ///  Copies each of the elements contained in the specified key-value table
        ///  to this instance. If an element of 'items' has a key that matches a key
        ///  in this instance, an ArgumentException is thrown.
        /// </remarks>
        /// <param name="items">The key-value table to copy elements from.</param>
        /// <exception cref="ArgumentException"> An element with the same key exists in both 'items' and this instance. </exception>
        public sealed override void AddRange (KeyValueTable<Daldatec.Engine.EdgesToSegmentize> items)
        {
            if (items == null)
                throw new ArgumentNullException("items");

            // Entries go in one at a time through Add, so a duplicate key stops the copy with
            // ArgumentException and keeps the entries added before it; passing a non-empty table
            // to itself throws on its first entry, because GetEnumerator copies the entries before
            // Add runs.
            using (IEnumerator<KeyValuePair<AttributeValue, Daldatec.Engine.EdgesToSegmentize>> enumerator = items.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    KeyValuePair<AttributeValue, Daldatec.Engine.EdgesToSegmentize> item = enumerator.Current;
                    Add(item);
                }
            }
        }

        /// <summary>
        ///  Copies the elements of 'items' to this instance.
        /// </summary>
        /// <remarks>
        ///  Copies each of the items contained in the specified collection
        ///  to this instance. If an element of 'items' has a key that matches
        ///  a key in this instance, an ArgumentException is thrown.
        /// </remarks>
        /// <param name="items">The collection to copy elements from.</param>
        /// <exception cref="ArgumentException"> An element with the same key exists in both 'items' and this instance. </exception>
        public sealed override void AddRange (IEnumerable<KeyValuePair<AttributeValue, Daldatec.Engine.EdgesToSegmentize>> items)
        {
            if (items == null)
                throw new ArgumentNullException("items");

            // Same loop for any sequence; using disposes the enumerator even when Add throws.
            using (IEnumerator<KeyValuePair<AttributeValue, Daldatec.Engine.EdgesToSegmentize>> enumerator = items.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    KeyValuePair<AttributeValue, Daldatec.Engine.EdgesToSegmentize> item = enumerator.Current;
                    Add(item);
                }
            }
        }

        /// <summary>
        ///  Adds an entry with the specified key value.
        /// </summary>
        /// <remarks>
        ///  Adds an entry that has the specified key and value to this instance.
        /// </remarks>
        /// <param name="key">The key of the entry to add.</param>
        /// <param name="value">The value of the entry to add.</param>
        /// <exception cref="ArgumentException"> An entry with the same key exists in this instance. </exception>
        public sealed override void Add (AttributeValue key, Daldatec.Engine.EdgesToSegmentize value)
        {
            // Checked first because the indexer setter overwrites an existing key rather than
            // failing.
            if (ContainsKey(key))
                throw new ArgumentException("An item with the same key has already been added.");
            else
                this[key] = value;
        }

        /// <exclude />
        public sealed override void Add (KeyValuePair<AttributeValue, Daldatec.Engine.EdgesToSegmentize> item)
        {
            AttributeValue obj = item.Key;
            Add(obj, item.Value);
        }

        /// <exclude />
        [return: MarshalAsAttribute(UnmanagedType.U1)]
        public sealed override bool Contains (KeyValuePair<AttributeValue, Daldatec.Engine.EdgesToSegmentize> item)
        {
            bool result = false;
            Daldatec.Engine.EdgesToSegmentize value;
            AttributeValue obj = item.Key;
            // True only when the key exists and holds an equal value; a key holding All does not
            // contain the pair (key, None).
            if (TryGetValue(obj, out value))
                result = value == item.Value;
            return result;
        }

        /// <exclude />
        public sealed override void CopyTo (KeyValuePair<AttributeValue, Daldatec.Engine.EdgesToSegmentize>[] array, int arrayIndex)
        {
            if (array == null)
                throw new ArgumentNullException("array");
            if (arrayIndex < 0)
                throw new ArgumentOutOfRangeException("arrayIndex");
            // The space after arrayIndex must hold Count entries: with length 5 and index 2, a
            // Count of 3 fits (5 - 2 = 3) but a Count of 4 throws ArgumentException.
            if ((array.Rank == 1) && (array.Length - arrayIndex >= Count))
            {
                using (IEnumerator<KeyValuePair<AttributeValue, Daldatec.Engine.EdgesToSegmentize>> enumerator = GetEnumerator())
                {
                    int index = 0;
                    while (enumerator.MoveNext())
                    {
                        KeyValuePair<AttributeValue, Daldatec.Engine.EdgesToSegmentize> obj = enumerator.Current;
                        // Entries land at arrayIndex, arrayIndex + 1 and onward, in the order
                        // GetEnumerator gives.
                        array[index + arrayIndex] = obj;
                        ++index;
                    }
                }
                return;
            }
            throw new ArgumentException("array");
        }

        /// <exclude />
        public sealed override IEnumerator<KeyValuePair<AttributeValue, Daldatec.Engine.EdgesToSegmentize>> GetEnumerator ()
        {
            using (IEnumerator<AttributeValue> enumerator = Keys.GetEnumerator())
            {
                AttributeValue key;
                // Every pair is copied into this list before the enumerator is returned, so later
                // changes to the table leave an enumeration in progress untouched; each value is
                // read again through the indexer.
                List<KeyValuePair<AttributeValue, Daldatec.Engine.EdgesToSegmentize>> listCopy = new List<KeyValuePair<AttributeValue, Daldatec.Engine.EdgesToSegmentize>>();
                while (enumerator.MoveNext())
                {
                    key = enumerator.Current;
                    KeyValuePair<AttributeValue, Daldatec.Engine.EdgesToSegmentize> listElement;
                    listElement = new KeyValuePair<AttributeValue, Daldatec.Engine.EdgesToSegmentize>(key, this[key]);
                    listCopy.Add(listElement);
                }
                IEnumerator<KeyValuePair<AttributeValue, Daldatec.Engine.EdgesToSegmentize>> result = listCopy.GetEnumerator();
                return result;
            }
        }

        /// <exclude />
        [return: MarshalAsAttribute(UnmanagedType.U1)]
        public sealed override bool Remove (KeyValuePair<AttributeValue, Daldatec.Engine.EdgesToSegmentize> item)
        {
            bool result = false;
            AttributeValue key;
            Daldatec.Engine.EdgesToSegmentize value;
            AttributeValue obj = item.Key;
            // The key is removed only when its current value matches the pair's value; otherwise
            // the result stays false and the entry remains.
            if (TryGetValue(obj, out value))
                if (value == item.Value)
                {
                    key = item.Key;
                    result = Remove(key);
                }
            return result;
        }

        public sealed override int Count
        {
            // Asks the native table for its size instead of counting the Map view.
            get { return NativeAttributes.TableSize(rep_); }
        }

        public sealed override ICollection<Daldatec.Engine.AttributeValue> Keys
        {
            get
            {
                List<Daldatec.Engine.AttributeValue> keys = new List<Daldatec.Engine.AttributeValue>();
                // Each raw key from the Map view is wrapped in a new AttributeValue; the list is a
                // copy, so changing it leaves the table as it was.
                foreach (object key in NativeAttributes.Map<object>(rep_).Keys)
                {
                    keys.Add(new Daldatec.Engine.AttributeValue(key));
                }
                return keys;
            }
        }

        public sealed override ICollection<Daldatec.Engine.EdgesToSegmentize> Values
        {
            get
            {
                List<Daldatec.Engine.EdgesToSegmentize> values = new List<Daldatec.Engine.EdgesToSegmentize>();
                foreach (object v in NativeAttributes.Map<object>(rep_).Values)
                {
                    // Values are unboxed as int before the cast, so a boxed value of any other
                    // type throws InvalidCastException.
                    values.Add((Daldatec.Engine.EdgesToSegmentize)(int)v);
                }
                return values;
            }
        }

        /// <summary>
        /// Reading a missing key throws KeyNotFoundException; writing adds or overwrites.
        /// </summary>
        public sealed override Daldatec.Engine.EdgesToSegmentize this[Daldatec.Engine.AttributeValue key]
        {
            get
            {
                Daldatec.Engine.EdgesToSegmentize value;
                if (!TryGetValue(key, out value))
                {
                    throw new KeyNotFoundException();
                }
                return value;
            }
            // Writes the raw key.Value with the enum's int, adding the key or replacing its value.
            set { NativeAttributes.TableSet(rep_, key.Value, (int)value); }
        }

        public sealed override void Clear()
        {
            // Empties the native table itself.
            NativeAttributes.TableClear(rep_);
        }

        public sealed override bool ContainsKey(Daldatec.Engine.AttributeValue key)
        {
            // Looks up the raw key.Value, the same form the indexer setter and Remove(key) pass.
            return NativeAttributes.Map<object>(rep_).ContainsKey(key.Value);
        }

        public sealed override bool Remove(Daldatec.Engine.AttributeValue key)
        {
            // Returns the native call's bool unchanged; Remove(pair) returns it as its own result.
            return NativeAttributes.TableRemove(rep_, key.Value);
        }

        public sealed override bool TryGetValue(Daldatec.Engine.AttributeValue key, out Daldatec.Engine.EdgesToSegmentize value)
        {
            object v;
            bool found = NativeAttributes.Map<object>(rep_).TryGetValue(key.Value, out v);
            // On a miss value is the enum's zero value; the indexer never returns it, because it
            // throws first.
            value = found ? (Daldatec.Engine.EdgesToSegmentize)(int)v : default(Daldatec.Engine.EdgesToSegmentize);
            return found;
        }

        /// <exclude />
        public override bool IsReadOnly
        {
            [return: MarshalAsAttribute(UnmanagedType.U1)]
            get
            {
                // Always false; the mutating members all write to the native table.
                return false;
            }
        }

        /// <exclude />
        internal sealed class EdgesToSegmentizeKeyValueTable_DebugView
        {
            public EdgesToSegmentizeKeyValueTable_DebugView(EdgesToSegmentizeKeyValueTable coll)
            {
              coll_ = coll;
            }

            private EdgesToSegmentizeKeyValueTable coll_;

            /// <exclude />
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.RootHidden)]
            public KeyValuePair<AttributeValue, Daldatec.Engine.EdgesToSegmentize>[] Items
            {
                get
                {
                    // The array is sized from Count, the room CopyTo checks for before filling it
                    // from index 0.
                    KeyValuePair<AttributeValue, Daldatec.Engine.EdgesToSegmentize>[] list = new KeyValuePair<AttributeValue, Daldatec.Engine.EdgesToSegmentize>[coll_.Count];
                    coll_.CopyTo(list, 0);
                    return list;
                }
            }
        }
    }
}
