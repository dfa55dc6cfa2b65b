/*
 * Presents a native table of doubles keyed by AttributeValue as a managed dictionary, reached
 * through the handle rep_. The static constructor registers create with Factory under the native
 * class pointer. create builds an instance through the Init constructor, binds it with the base
 * init and stores the handle in rep_. Reads go through NativeAttributes.Map<object>(rep_) and
 * unbox each value to double, writes go through TableSet, TableRemove and TableClear, and Count
 * comes from TableSize. Enumeration, CopyTo and the debugger view all work on list snapshots built
 * from Keys and the indexer.
 */
namespace Daldatec.Internal.Engine
{
    using System;
    using System.Collections.Generic;

    using Daldatec;
    using Daldatec.Engine;
    /// <summary>
    /// <para>A dictionary with doubles.</para>
    /// </summary>
    [EngineAttribute]
    [System.Diagnostics.DebuggerTypeProxy(typeof(doubleKeyValueTable.doubleKeyValueTable_DebugView))]
    [System.Diagnostics.DebuggerDisplay("Count = {Count}")]
    public sealed class doubleKeyValueTable : KeyValueTable<double>
    {
        /// <summary>
        /// Runs before the first use of the type, so the callback is registered once the class is
        /// touched; init_Class repeats the same registration when it is called.
        /// </summary>
        static unsafe doubleKeyValueTable()
        {
            IntPtr ptr = (IntPtr)(void*)NativeMethods.doublekeyvaluetable_dotnet_class();
            Factory.RegisterCreateInstanceCallback(ptr, doubleKeyValueTable.create);
        }

        private static unsafe void init_Class()
        {
            IntPtr ptr = (IntPtr)(void*)NativeMethods.doublekeyvaluetable_dotnet_class();
            Factory.RegisterCreateInstanceCallback(ptr, doubleKeyValueTable.create);
        }

        internal static unsafe new EngineObject create(IntPtr ptr)
        {
            doubleKeyValueTable instance =
                new doubleKeyValueTable(EngineObject.EngineObjectConstructor.Init);
            IntPtr clientData;
            IntPtr ptr2 = clientData =
                    new IntPtr(ptr.ToPointer());
            ((EngineObject)instance).init((IntPtr)clientData);
            // The cast above calls EngineObject.init rather than this class's hiding init, so rep_
            // has to be set here by hand to the same address.
            instance.rep_ = ptr2;
            return instance;
        }

        /// <summary>
        /// Native table handle used by every member below; it is zero until create or init sets it.
        /// </summary>
        private nint rep_;

        //****************************************************
        //                      Constructors
        //****************************************************

        protected doubleKeyValueTable(EngineObject.EngineObjectConstructor a)
            : base(a)
        {
        }


        //****************************************************
        //               Internal Constructors (Init)
        //****************************************************

        protected unsafe new void init(IntPtr rep)
        {
            // Binds the base first and then caches the handle in rep_, which gives the same state
            // that create produces.
            IntPtr arg;

            arg = new IntPtr(rep.ToPointer());
            base.init(arg);

            this.rep_ = rep;
        }

        //****************************************************
        //                     Public methods
        //****************************************************

        public sealed override void AddRange(KeyValueTable<double> items)
        {
            // Items go through Add one by one, so a duplicate key throws ArgumentException
            // part-way through and leaves the earlier items in the table.
            if (items == null)
                throw new ArgumentNullException("items");
            foreach (KeyValuePair<AttributeValue, double> pair in items)
            {
                KeyValuePair<AttributeValue, double> item = pair;
                this.Add(item);
            }
        }


        public sealed override void AddRange(IEnumerable<KeyValuePair<AttributeValue, double>> items)
        {
            if (items == null)
                throw new ArgumentNullException("items");
            foreach (KeyValuePair<AttributeValue, double> item in items)
                this.Add(item);
        }


        public sealed override void Add(AttributeValue key, double value)
        {
            // This check is the only difference from the indexer setter, which overwrites an
            // existing key without complaint.
            if (this.ContainsKey(key))
            {
                throw new ArgumentException("An item with the same key has already been added.");
            }
            this[key] = value;
        }


        public sealed override void Add(KeyValuePair<AttributeValue, double> item)
        {
            AttributeValue key = item.Key;
            this.Add(key, item.Value);
        }


        public sealed override bool Contains(KeyValuePair<AttributeValue, double> item)
        {
            bool result = false;
            double value;
            AttributeValue key = item.Key;
            // Matches only when the key exists and the stored double equals item.Value under ==;
            // because NaN never equals NaN, a pair holding NaN is never reported.
            if (TryGetValue(key, out value) &&
                value == item.Value)
            {
                result = true;
            }

            return result;
        }


        public sealed override void CopyTo(KeyValuePair<AttributeValue, double>[] array,
                           Int32 arrayIndex)
        {
            if (array == null)
                throw new ArgumentNullException("array");
            if (arrayIndex < 0)
                throw new ArgumentOutOfRangeException("arrayIndex");

            // Example: with Count 3 and arrayIndex 2 the array needs Length of at least 5; a
            // Length of 4 gives 4 - 2 = 2, which is less than 3, so it throws.
            if (array.Rank != 1 ||
                (array.Length - arrayIndex) < this.Count)
            {
                throw new ArgumentException("array");
            }

            int index = 0;
            foreach (KeyValuePair<AttributeValue, double> item in this)
            {
                array[index + arrayIndex] = item;
                ++index;
            }
        }


        public sealed override IEnumerator<KeyValuePair<AttributeValue, double>> GetEnumerator()
        {
            // Copies every pair into a list first, one indexer read per key, so changes made to
            // the table afterwards are not seen by an enumeration already started.
            List<KeyValuePair<AttributeValue, double>> list =
                new List<KeyValuePair<AttributeValue, double>>();

            foreach (AttributeValue key in this.Keys)
            {
                KeyValuePair<AttributeValue, double> item =
                    new KeyValuePair<AttributeValue, double>(key,
                                                             this[key]);
                list.Add(item);
            }

            return list.GetEnumerator();
        }


        public sealed override bool Remove(KeyValuePair<AttributeValue, double> item)
        {
            bool result = false;
            double value;
            AttributeValue key = item.Key;
            // Removes only when the stored value matches, using the same == test as Contains.
            if (this.TryGetValue(key, out value) &&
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
                // Returns a new list on each call, wrapping each raw map key in an AttributeValue;
                // editing that list does not change the table.
                List<Daldatec.Engine.AttributeValue> keys = new List<Daldatec.Engine.AttributeValue>();
                foreach (object key in NativeAttributes.Map<object>(rep_).Keys)
                {
                    keys.Add(new Daldatec.Engine.AttributeValue(key));
                }
                return keys;
            }
        }

        public sealed override ICollection<double> Values
        {
            get
            {
                List<double> values = new List<double>();
                // Each stored object is unboxed, which throws InvalidCastException if it is not a
                // boxed double.
                foreach (object v in NativeAttributes.Map<object>(rep_).Values)
                {
                    values.Add((double)v);
                }
                return values;
            }
        }

        /// <summary>
        /// Reading a missing key throws KeyNotFoundException; writing adds or overwrites.
        /// </summary>
        public sealed override double this[Daldatec.Engine.AttributeValue key]
        {
            get
            {
                double value;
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

        public sealed override bool TryGetValue(Daldatec.Engine.AttributeValue key, out double value)
        {
            object v;
            bool found = NativeAttributes.Map<object>(rep_).TryGetValue(key.Value, out v);
            // A miss yields 0, which is also a legal stored value, so the bool is the only signal
            // of a miss.
            value = found ? (double)v : 0;
            return found;
        }

        public override bool IsReadOnly
        {
            get
            {
                return false;
            }
        }


        #region Nested type: doubleKeyValueTable_DebugView

        /// <summary>
        /// Backs the DebuggerTypeProxy: the debugger shows Items, an array sized from Count and
        /// filled by CopyTo, and RootHidden lists the pairs directly under the table.
        /// </summary>
        internal sealed class doubleKeyValueTable_DebugView
        {
            private doubleKeyValueTable coll_;

            public doubleKeyValueTable_DebugView(doubleKeyValueTable coll)
            {
                this.coll_ = coll;
            }

            [System.Diagnostics.DebuggerBrowsable(
                System.Diagnostics.DebuggerBrowsableState.RootHidden)]
            public KeyValuePair<AttributeValue, double>[] Items
            {
                get
                {
                    KeyValuePair<AttributeValue, double>[] items =
                        new KeyValuePair<AttributeValue, double>[this.coll_.Count];
                    this.coll_.CopyTo(items, 0);
                    return items;
                }
            }
        }
        #endregion
    }
}
