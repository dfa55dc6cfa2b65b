/*
 * Exposes a native table of attribute values to 64-bit integers through the dictionary interface
 * of KeyValueTable<long>. Every member works on the native table at rep_. Lookups read
 * NativeAttributes.Map<object>(rep_), changes go through TableSet, TableRemove and TableClear, and
 * Count asks TableSize. Enumeration, Keys and Values return lists copied at the moment of the
 * call. Registering create with Factory under Module1.iln() lets the factory wrap native tables of
 * this type; create attaches a wrapper to an existing table rather than allocating one.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Diagnostics;

namespace Daldatec.Internal.Engine
{
    [DebuggerTypeProxy(typeof(int64KeyValueTable.int64KeyValueTable_DebugView))]
    [DebuggerDisplay("Count = {Count}")]
    [EngineAttribute]
    public sealed class int64KeyValueTable : Daldatec.Engine.KeyValueTable<long>
    {
        /// <summary>
        /// The type initializer registers the callback before first use; init_Class, which hides
        /// the inherited member of that name, performs the identical registration when called.
        /// </summary>
        static unsafe int64KeyValueTable()
        {
            IntPtr ptr = new IntPtr(Module1.iln()); // keyValueTable<__int64,AttributeValue>
            Factory.RegisterCreateInstanceCallback(ptr, new CreateInstanceCallback(create));
        }

        new static unsafe void init_Class()
        {
            IntPtr ptr = new IntPtr(Module1.iln()); // keyValueTable<__int64,AttributeValue>
            Factory.RegisterCreateInstanceCallback(ptr, new CreateInstanceCallback(create));
        }

        /// <summary>
        /// Builds a wrapper around an existing native table: the Init constructor skips native
        /// creation and init records ptr.
        /// </summary>
        internal static unsafe Daldatec.Engine.EngineObject create(IntPtr ptr)
        {
            int64KeyValueTable impl = new int64KeyValueTable(Daldatec.Engine.EngineObject.EngineObjectConstructor.Init);
            IntPtr mptr = new IntPtr(ptr.ToPointer());
            impl.init(mptr);
            impl.rep_ = ptr;
            return impl;
        }

        /// <summary>
        /// Address of the native table; IntPtr.Zero until init assigns it.
        /// </summary>
        private IntPtr rep_;

		protected int64KeyValueTable(Daldatec.Engine.EngineObject.EngineObjectConstructor ctor) : base(ctor)
        {
		}

        /// <summary>
        /// Hands the same address to the base class and keeps it in rep_ for the NativeAttributes
        /// calls.
        /// </summary>
        protected unsafe void init(IntPtr rep)
        {
            IntPtr mptr = new IntPtr(rep.ToPointer());
            base.init(mptr);
            rep_ = rep;
        }

        #region Methods

        /// <summary>
        /// Adds through Add one pair at a time: if the table holds key 2 and items are 1, 2, 3,
        /// then 1 is stored, 2 throws ArgumentException, and 3 is skipped.
        /// </summary>
        public sealed override void AddRange(Daldatec.Engine.KeyValueTable<long> items)
        {
            if (items == null)
            {
                throw new ArgumentNullException("items");
            }

            using (IEnumerator<KeyValuePair<Daldatec.Engine.AttributeValue, long>> iter = items.GetEnumerator())
            {
                while (iter.MoveNext())
                {
                    KeyValuePair<Daldatec.Engine.AttributeValue, long> val = iter.Current;
                    Add(val);
                }
            }
        }

        /// <summary>
        /// Same one-by-one Add loop for any sequence, with the same stop at the first duplicate.
        /// </summary>
        public sealed override void AddRange(IEnumerable<KeyValuePair<Daldatec.Engine.AttributeValue, long>> items)
        {
            if (items == null)
            {
                throw new ArgumentNullException("items");
            }

            using (IEnumerator<KeyValuePair<Daldatec.Engine.AttributeValue, long>> iter = items.GetEnumerator())
            {
                while (iter.MoveNext())
                {
                    KeyValuePair<Daldatec.Engine.AttributeValue, long> val = iter.Current;
                    Add(val);
                }
            }
        }

        /// <summary>
        /// The duplicate check turns the indexer's overwrite into an ArgumentException; the check
        /// and the write are two native calls.
        /// </summary>
        public sealed override void Add(Daldatec.Engine.AttributeValue key, long value)
        {
            if (ContainsKey(key))
            {
                throw new ArgumentException("An item with the same key has already been added.");
            }
            this[key] = value;
        }

        public sealed override void Add(KeyValuePair<Daldatec.Engine.AttributeValue, long> item)
        {
            Add(item.Key, item.Value);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public sealed override bool Contains(KeyValuePair<Daldatec.Engine.AttributeValue, long> item)
        {
            // Matches both parts of the pair: key k holding 7 contains (k, 7) but not (k, 8), and
            // an absent key gives false.
            bool result = false;

            long value;
            if (TryGetValue(item.Key, out value))
            {
                result = (value == item.Value) ? true : false;
            }

            return result;
        }

        public sealed override void CopyTo(KeyValuePair<Daldatec.Engine.AttributeValue, long>[] array, int arrayIndex)
        {
            if (array == null)
            {
                throw new ArgumentNullException("array");
            }
            if (arrayIndex < 0)
            {
                throw new ArgumentOutOfRangeException("arrayIndex");
            }

            // Needs array.Length - arrayIndex to be at least Count. With array length 4 and
            // arrayIndex 1, that difference is 3, so Count 3 fills slots 1 to 3, while Count 4
            // throws ArgumentException before anything is copied.
            if (array.Rank == 1 && (array.Length - arrayIndex) >= Count)
            {
                int i = 0;
                using (IEnumerator<KeyValuePair<Daldatec.Engine.AttributeValue, long>> it = GetEnumerator())
                {
                    while (it.MoveNext())
                    {
                        KeyValuePair<Daldatec.Engine.AttributeValue, long> val = it.Current;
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

        /// <summary>
        /// Returns an enumerator over a list filled now, one indexer lookup per key, so later table
        /// changes do not affect it.
        /// </summary>
        public sealed override IEnumerator<KeyValuePair<Daldatec.Engine.AttributeValue, long>> GetEnumerator()
        {
            List<KeyValuePair<Daldatec.Engine.AttributeValue, long>> list = new List<KeyValuePair<Daldatec.Engine.AttributeValue, long>>();
            using (IEnumerator<Daldatec.Engine.AttributeValue> iter = Keys.GetEnumerator())
            {
                while (iter.MoveNext())
                {
                    Daldatec.Engine.AttributeValue key = iter.Current;
                    KeyValuePair<Daldatec.Engine.AttributeValue, long> keyvalue = new KeyValuePair<Daldatec.Engine.AttributeValue, long>(key, this[key]);
                    list.Add(keyvalue);
                }
            }
            return list.GetEnumerator();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public sealed override bool Remove(KeyValuePair<Daldatec.Engine.AttributeValue, long> item)
        {
            bool result = false;

            long value;
            // Value must match: with k holding 7, removing (k, 8) returns false and keeps the
            // entry, while (k, 7) removes it through Remove(key).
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
        /// Debugger proxy: Items sizes an array to Count and fills it with CopyTo; RootHidden lists
        /// the pairs without an extra Items level.
        /// </summary>
        internal sealed class int64KeyValueTable_DebugView
        {
            private int64KeyValueTable coll_;

            public int64KeyValueTable_DebugView(int64KeyValueTable coll)
            {
                coll_ = coll;
            }


            [DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
            public KeyValuePair<Daldatec.Engine.AttributeValue, long>[] Items
            {
                get
                {
                    KeyValuePair<Daldatec.Engine.AttributeValue, long>[] array = new KeyValuePair<Daldatec.Engine.AttributeValue, long>[coll_.Count];
                    coll_.CopyTo(array, 0);
                    return array;
                }
            }
        }

        #endregion

        #region Properties (Interface)

        public sealed override int Count
        {
            // Read from TableSize rather than from the map the lookups use.
            get { return NativeAttributes.TableSize(rep_); }
        }

        public sealed override ICollection<Daldatec.Engine.AttributeValue> Keys
        {
            get
            {
                List<Daldatec.Engine.AttributeValue> keys = new List<Daldatec.Engine.AttributeValue>();
                // The returned list is a new copy; each raw key object is wrapped in its own
                // AttributeValue.
                foreach (object key in NativeAttributes.Map<object>(rep_).Keys)
                {
                    keys.Add(new Daldatec.Engine.AttributeValue(key));
                }
                return keys;
            }
        }

        public sealed override ICollection<long> Values
        {
            get
            {
                List<long> values = new List<long>();
                foreach (object v in NativeAttributes.Map<object>(rep_).Values)
                {
                    // Each native value object is unboxed to long, so an object of any other type
                    // throws InvalidCastException, even a boxed int.
                    values.Add((long)v);
                }
                return values;
            }
        }

        /// <summary>
        /// Reading a missing key throws KeyNotFoundException; writing adds or overwrites.
        /// </summary>
        public sealed override long this[Daldatec.Engine.AttributeValue key]
        {
            get
            {
                long value;
                if (!TryGetValue(key, out value))
                {
                    throw new KeyNotFoundException();
                }
                return value;
            }
            // Stores under key.Value, the raw object that ContainsKey and TryGetValue also use.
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

        public sealed override bool TryGetValue(Daldatec.Engine.AttributeValue key, out long value)
        {
            object v;
            // An absent key yields value 0 and false, so a stored 0 is recognized only by the true
            // return.
            bool found = NativeAttributes.Map<object>(rep_).TryGetValue(key.Value, out v);
            value = found ? (long)v : 0;
            return found;
        }

        public override bool IsReadOnly
        {
            // Never read-only; every mutator writes to the native table.
            [return: MarshalAs(UnmanagedType.U1)]
            get { return false; }
        }
        #endregion
    }
}
