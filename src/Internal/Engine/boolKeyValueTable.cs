/*
 * Presents a native table that maps attribute values to bools as a .NET dictionary. rep_ holds the
 * native table address. Reads go through NativeAttributes.Map<object>(rep_), writes through
 * TableSet, TableRemove and TableClear, and Count through TableSize. Keys, Values and
 * GetEnumerator copy the current contents into new lists, so an enumerator already obtained does
 * not see later changes. The static constructor and init_Class register create with Factory under
 * the Module1.ikj() type handle, and create binds a new wrapper to an existing native table
 * without making one.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Diagnostics;

namespace Daldatec.Internal.Engine
{
    [DebuggerTypeProxy(typeof(boolKeyValueTable.boolKeyValueTable_DebugView))]
    [DebuggerDisplay("Count = {Count}")]
    [EngineAttribute]
    public sealed class boolKeyValueTable : Daldatec.Engine.KeyValueTable<bool>
    {
        /// <summary>
        /// Runs once, before the type is first used, so the factory can build wrappers for this
        /// table type; init_Class repeats the same registration on demand.
        /// </summary>
        static unsafe boolKeyValueTable()
        {
            IntPtr ptr = new IntPtr(Module1.ikj()); // keyValueTable<bool,AttributeValue>
            Factory.RegisterCreateInstanceCallback(ptr, new CreateInstanceCallback(create));
        }

        new static unsafe void init_Class()
        {
            IntPtr ptr = new IntPtr(Module1.ikj()); // keyValueTable<bool,AttributeValue>
            Factory.RegisterCreateInstanceCallback(ptr, new CreateInstanceCallback(create));
        }

        /// <summary>
        /// The Init constructor creates no native object; init binds the wrapper to ptr and sets
        /// rep_.
        /// </summary>
        internal static unsafe Daldatec.Engine.EngineObject create(IntPtr ptr)
        {
            boolKeyValueTable impl = new boolKeyValueTable(Daldatec.Engine.EngineObject.EngineObjectConstructor.Init);
            IntPtr mptr = new IntPtr(ptr.ToPointer());
            impl.init(mptr);
            impl.rep_ = ptr;
            return impl;
        }

        /// <summary>
        /// Native table address given to every NativeAttributes call; it is IntPtr.Zero until init
        /// or create sets it.
        /// </summary>
        private IntPtr rep_;

		protected boolKeyValueTable(Daldatec.Engine.EngineObject.EngineObjectConstructor ctor) : base(ctor)
        {
		}

        protected unsafe void init(IntPtr rep)
        {
            IntPtr mptr = new IntPtr(rep.ToPointer());
            base.init(mptr);
            rep_ = rep;
        }

        #region Methods

        /// <summary>
        /// Entries are added one at a time through Add, so a duplicate stops the loop with
        /// ArgumentException and keeps earlier entries: with key a present, adding b, a, c stores
        /// b, then throws, and c is never added.
        /// </summary>
        public sealed override void AddRange(Daldatec.Engine.KeyValueTable<bool> items)
        {
            if (items == null)
            {
                throw new ArgumentNullException("items");
            }

            using (IEnumerator<KeyValuePair<Daldatec.Engine.AttributeValue, bool>> iter = items.GetEnumerator())
            {
                while (iter.MoveNext())
                {
                    KeyValuePair<Daldatec.Engine.AttributeValue, bool> val = iter.Current;
                    Add(val);
                }
            }
        }

        /// <summary>
        /// Behaves like the overload above for any sequence of pairs, including stopping at the
        /// first duplicate key.
        /// </summary>
        public sealed override void AddRange(IEnumerable<KeyValuePair<Daldatec.Engine.AttributeValue, bool>> items)
        {
            if (items == null)
            {
                throw new ArgumentNullException("items");
            }

            using (IEnumerator<KeyValuePair<Daldatec.Engine.AttributeValue, bool>> iter = items.GetEnumerator())
            {
                while (iter.MoveNext())
                {
                    KeyValuePair<Daldatec.Engine.AttributeValue, bool> val = iter.Current;
                    Add(val);
                }
            }
        }

        /// <summary>
        /// Add rejects a present key, while the indexer set it calls would overwrite; ContainsKey
        /// and the write are two separate native calls.
        /// </summary>
        public sealed override void Add(Daldatec.Engine.AttributeValue key, [MarshalAs(UnmanagedType.U1)] bool value)
        {
            if (ContainsKey(key))
            {
                throw new ArgumentException("An item with the same key has already been added.");
            }
            this[key] = value;
        }

        public sealed override void Add(KeyValuePair<Daldatec.Engine.AttributeValue, bool> item)
        {
            Add(item.Key, item.Value);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public sealed override bool Contains(KeyValuePair<Daldatec.Engine.AttributeValue, bool> item)
        {
            // True only when the key is present and its stored value equals item.Value; a key
            // mapped to true does not contain (key, false).
            bool result = false;

            bool value;
            if (TryGetValue(item.Key, out value))
            {
                result = (value == item.Value) ? true : false;
            }

            return result;
        }

        public sealed override void CopyTo(KeyValuePair<Daldatec.Engine.AttributeValue, bool>[] array, int arrayIndex)
        {
            if (array == null)
            {
                throw new ArgumentNullException("array");
            }
            if (arrayIndex < 0)
            {
                throw new ArgumentOutOfRangeException("arrayIndex");
            }

            // Room is checked against Count before copying. With array length 5 and arrayIndex 3,
            // a table of two entries fills slots 3 and 4, while three entries throw
            // ArgumentException and nothing is written.
            if (array.Rank == 1 && (array.Length - arrayIndex) >= Count)
            {
                int i = 0;
                using (IEnumerator<KeyValuePair<Daldatec.Engine.AttributeValue, bool>> it = GetEnumerator())
                {
                    while (it.MoveNext())
                    {
                        KeyValuePair<Daldatec.Engine.AttributeValue, bool> val = it.Current;
                        array[i + arrayIndex] = val;
                        i++;
                    }
                }
            }
            else
            {
                throw new ArgumentException("array");
            }
        }

        public sealed override IEnumerator<KeyValuePair<Daldatec.Engine.AttributeValue, bool>> GetEnumerator()
        {
            // Snapshot: keys come from Keys and each value is looked up again through the indexer,
            // so the pairs reflect the table at the time of this call.
            List<KeyValuePair<Daldatec.Engine.AttributeValue, bool>> list = new List<KeyValuePair<Daldatec.Engine.AttributeValue, bool>>();
            using (IEnumerator<Daldatec.Engine.AttributeValue> iter = Keys.GetEnumerator())
            {
                while (iter.MoveNext())
                {
                    Daldatec.Engine.AttributeValue key = iter.Current;
                    KeyValuePair<Daldatec.Engine.AttributeValue, bool> keyvalue = new KeyValuePair<Daldatec.Engine.AttributeValue, bool>(key, this[key]);
                    list.Add(keyvalue);
                }
            }
            return list.GetEnumerator();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public sealed override bool Remove(KeyValuePair<Daldatec.Engine.AttributeValue, bool> item)
        {
            bool result = false;

            bool value;
            // Removes only when the stored value matches, so (key, false) leaves a key mapped to
            // true in place and returns false.
            if (TryGetValue(item.Key, out value) && value == item.Value)
            {
                Daldatec.Engine.AttributeValue key = item.Key;
                result = Remove(key);
            }

            return result;
        }

        #endregion

        #region Methods (Debugger)

        /// <summary>
        /// Debugger view: Items copies the whole table into a fresh array, and RootHidden shows
        /// those pairs directly instead of under an Items node.
        /// </summary>
        internal sealed class boolKeyValueTable_DebugView
        {
            private boolKeyValueTable coll_;

            public boolKeyValueTable_DebugView(boolKeyValueTable coll)
            {
                coll_ = coll;
            }


            [DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
            public KeyValuePair<Daldatec.Engine.AttributeValue, bool>[] Items
            {
                get
                {
                    KeyValuePair<Daldatec.Engine.AttributeValue, bool>[] array = new KeyValuePair<Daldatec.Engine.AttributeValue, bool>[coll_.Count];
                    coll_.CopyTo(array, 0);
                    return array;
                }
            }
        }

        #endregion

        #region Properties (Interface)

        public sealed override int Count
        {
            // Count comes from TableSize, a separate native call from the map the other members
            // read.
            get { return NativeAttributes.TableSize(rep_); }
        }

        public sealed override ICollection<Daldatec.Engine.AttributeValue> Keys
        {
            get
            {
                List<Daldatec.Engine.AttributeValue> keys = new List<Daldatec.Engine.AttributeValue>();
                // Each raw native key is wrapped in a new AttributeValue; changes to the returned
                // list do not reach the table.
                foreach (object key in NativeAttributes.Map<object>(rep_).Keys)
                {
                    keys.Add(new Daldatec.Engine.AttributeValue(key));
                }
                return keys;
            }
        }

        public sealed override ICollection<bool> Values
        {
            get
            {
                List<bool> values = new List<bool>();
                foreach (object v in NativeAttributes.Map<object>(rep_).Values)
                {
                    // Each stored object is unboxed to bool; an object of another type throws
                    // InvalidCastException.
                    values.Add((bool)v);
                }
                return values;
            }
        }

        /// <summary>
        /// Reading a missing key throws KeyNotFoundException; writing adds or overwrites.
        /// </summary>
        public sealed override bool this[Daldatec.Engine.AttributeValue key]
        {
            get
            {
                bool value;
                if (!TryGetValue(key, out value))
                {
                    throw new KeyNotFoundException();
                }
                return value;
            }
            // Stores under key.Value, the same raw object that ContainsKey and TryGetValue look
            // up.
            set { NativeAttributes.TableSet(rep_, key.Value, value); }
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
            return NativeAttributes.TableRemove(rep_, key.Value);
        }

        public sealed override bool TryGetValue(Daldatec.Engine.AttributeValue key, out bool value)
        {
            object v;
            // On a miss value is false, so the return value is the only way to tell a stored false
            // from an absent key.
            bool found = NativeAttributes.Map<object>(rep_).TryGetValue(key.Value, out v);
            value = found ? (bool)v : false;
            return found;
        }

        public override bool IsReadOnly
        {
            // Always writable; Add, Remove and Clear change the native table directly.
            [return: MarshalAs(UnmanagedType.U1)]
            get { return false; }
        }
        #endregion
    }
}
