/*
 * Presents a native table of strings keyed by AttributeValue as a managed dictionary, reached
 * through the handle rep_. The static constructor registers create with Factory under the native
 * class pointer. create makes an instance through the Init constructor, binds it with the base
 * init and stores the handle in rep_. Lookups read NativeAttributes.Map<object>(rep_) and cast
 * each value to string, while changes go through TableSet, TableRemove and TableClear, and Count
 * through TableSize. Enumeration, CopyTo and the debugger view work on list snapshots built from
 * Keys and the indexer.
 */
namespace Daldatec.Internal.Engine
{
    using System;
    using System.Collections.Generic;

    using Daldatec;
    using Daldatec.Engine;
    /// <summary>
    /// <para>A dictionary with strings.</para>
    /// </summary>
    [EngineAttribute]
    [System.Diagnostics.DebuggerTypeProxy(typeof(stringKeyValueTable.stringKeyValueTable_DebugView))]
    [System.Diagnostics.DebuggerDisplay("Count = {Count}")]
    public sealed class stringKeyValueTable : KeyValueTable<string>
    {
        /// <summary>
        /// Runs before the first use of the type, so the callback is in place once the class is
        /// touched; init_Class repeats the same registration.
        /// </summary>
        static unsafe stringKeyValueTable()
        {
            IntPtr ptr = (IntPtr)(void*)NativeMethods.stringkeyvaluetable_dotnet_class();
            Factory.RegisterCreateInstanceCallback(ptr, stringKeyValueTable.create);
        }

        private static unsafe void init_Class()
        {
            IntPtr ptr = (IntPtr)(void*)NativeMethods.stringkeyvaluetable_dotnet_class();
            Factory.RegisterCreateInstanceCallback(ptr, stringKeyValueTable.create);
        }

        internal static unsafe new EngineObject create(IntPtr ptr)
        {
            stringKeyValueTable instance =
                new stringKeyValueTable(EngineObject.EngineObjectConstructor.Init);
            IntPtr clientData;
            IntPtr ptr2 = clientData =
                    new IntPtr(ptr.ToPointer());
            ((EngineObject)instance).init((IntPtr)clientData);
            // The cast above calls EngineObject.init, not this class's hiding init, so rep_ is set
            // here to the same address.
            instance.rep_ = ptr2;
            return instance;
        }

        /// <summary>
        /// Native table handle that every member below uses; it is zero until create or init
        /// assigns it.
        /// </summary>
        private nint rep_;

        //****************************************************
        //                      Constructors
        //****************************************************

        protected stringKeyValueTable(EngineObject.EngineObjectConstructor a)
            : base(a)
        {
        }


        //****************************************************
        //               Internal Constructors (Init)
        //****************************************************

        protected unsafe new void init(IntPtr rep)
        {
            // Hands the handle to the base init first and then caches it in rep_, matching the
            // state that create produces.
            IntPtr arg;

            arg = new IntPtr(rep.ToPointer());
            base.init(arg);

            this.rep_ = rep;
        }

        //****************************************************
        //                     Public methods
        //****************************************************

        public sealed override void AddRange(KeyValueTable<string> items)
        {
            // Each item goes through Add, so a duplicate key throws ArgumentException midway and
            // keeps the items added before it.
            if (items == null)
                throw new ArgumentNullException("items");
            foreach (KeyValuePair<AttributeValue, string> pair in items)
            {
                KeyValuePair<AttributeValue, string> item = pair;
                this.Add(item);
            }
        }


        public sealed override void AddRange(IEnumerable<KeyValuePair<AttributeValue, string>> items)
        {
            if (items == null)
                throw new ArgumentNullException("items");
            foreach (KeyValuePair<AttributeValue, string> item in items)
                this.Add(item);
        }


        public sealed override void Add(AttributeValue key, string value)
        {
            // This check sets Add apart from the indexer setter, which overwrites an existing key.
            if (this.ContainsKey(key))
            {
                throw new ArgumentException("An item with the same key has already been added.");
            }
            this[key] = value;
        }


        public sealed override void Add(KeyValuePair<AttributeValue, string> item)
        {
            AttributeValue key = item.Key;
            this.Add(key, item.Value);
        }


        public sealed override bool Contains(KeyValuePair<AttributeValue, string> item)
        {
            bool result = false;
            string value = null;
            AttributeValue key = item.Key;
            if (TryGetValue(key, out value))
            {
                // String == compares contents ordinally and treats two nulls as equal, so a stored
                // null matches a pair whose Value is null.
                result = value == item.Value;
            }

            return result;
        }


        public sealed override void CopyTo(KeyValuePair<AttributeValue, string>[] array,
                           Int32 arrayIndex)
        {
            if (array == null)
                throw new ArgumentNullException("array");
            if (arrayIndex < 0)
                throw new ArgumentOutOfRangeException("arrayIndex");

            // Example: with Count 2 and arrayIndex 1 the array needs a Length of at least 3; a
            // Length of 2 gives 2 - 1 = 1, which is less than 2, so it throws ArgumentException.
            if (array.Rank != 1 ||
                (array.Length - arrayIndex) < this.Count)
            {
                throw new ArgumentException("array");
            }

            int index = 0;
            foreach (KeyValuePair<AttributeValue, string> item in this)
            {
                array[index + arrayIndex] = item;
                ++index;
            }
        }


        public sealed override IEnumerator<KeyValuePair<AttributeValue, string>> GetEnumerator()
        {
            // Builds the whole list first with one indexer read per key, so an enumeration already
            // started does not see later table changes.
            List<KeyValuePair<AttributeValue, string>> list =
                new List<KeyValuePair<AttributeValue, string>>();

            foreach (AttributeValue key in this.Keys)
            {
                KeyValuePair<AttributeValue, string> item =
                    new KeyValuePair<AttributeValue, string>(key,
                                                             this[key]);
                list.Add(item);
            }

            return list.GetEnumerator();
        }


        public sealed override bool Remove(KeyValuePair<AttributeValue, string> item)
        {
            bool result = false;
            string value = null;
            AttributeValue key = item.Key;
            // Removes only when the stored string equals item.Value under the same == test as
            // Contains.
            if (TryGetValue(key, out value) &&
                value == item.Value)
            {
                key = item.Key;
                result = this.Remove(key);
            }

            return result;
        }


        //****************************************************
        //                        Public properties
        //****************************************************

        public sealed override int Count
        {
            get { return NativeAttributes.TableSize(rep_); }
        }

        public sealed override ICollection<Daldatec.Engine.AttributeValue> Keys
        {
            get
            {
                // A new list is built on each call, with each raw map key wrapped in an
                // AttributeValue; changing the list leaves the table as it is.
                List<Daldatec.Engine.AttributeValue> keys = new List<Daldatec.Engine.AttributeValue>();
                foreach (object key in NativeAttributes.Map<object>(rep_).Keys)
                {
                    keys.Add(new Daldatec.Engine.AttributeValue(key));
                }
                return keys;
            }
        }

        public sealed override ICollection<string> Values
        {
            get
            {
                List<string> values = new List<string>();
                foreach (object v in NativeAttributes.Map<object>(rep_).Values)
                {
                    // A stored null stays null, while an object that is not a string throws
                    // InvalidCastException.
                    values.Add((string)v);
                }
                return values;
            }
        }

        /// <summary>
        /// Reading a missing key throws KeyNotFoundException; writing adds or overwrites.
        /// </summary>
        public sealed override string this[Daldatec.Engine.AttributeValue key]
        {
            get
            {
                string value;
                if (!TryGetValue(key, out value))
                {
                    throw new KeyNotFoundException();
                }
                return value;
            }
            // Writes pass key.Value, the same raw form that reads look up in Map.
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

        public sealed override bool TryGetValue(Daldatec.Engine.AttributeValue key, out string value)
        {
            object v;
            bool found = NativeAttributes.Map<object>(rep_).TryGetValue(key.Value, out v);
            // A miss yields null, so callers must check the returned bool to tell a miss apart
            // from a found null.
            value = found ? (string)v : null;
            return found;
        }

        public override bool IsReadOnly
        {
            get
            {
                return false;
            }
        }


        #region Nested type: stringKeyValueTable_DebugView

        /// <summary>
        /// Supplies the debugger's view: Items is an array sized from Count and filled by CopyTo,
        /// and RootHidden shows the pairs directly under the table.
        /// </summary>
        internal sealed class stringKeyValueTable_DebugView
        {
            private stringKeyValueTable coll_;

            public stringKeyValueTable_DebugView(stringKeyValueTable coll)
            {
                this.coll_ = coll;
            }

            [System.Diagnostics.DebuggerBrowsable(
                System.Diagnostics.DebuggerBrowsableState.RootHidden)]
            public KeyValuePair<AttributeValue, string>[] Items
            {
                get
                {
                    KeyValuePair<AttributeValue, string>[] items =
                        new KeyValuePair<AttributeValue, string>[this.coll_.Count];
                    this.coll_.CopyTo(items, 0);
                    return items;
                }
            }
        }
        #endregion
    }
}
