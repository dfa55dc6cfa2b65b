/*
 * Presents a native table from attribute values to colours as a KeyValueTable<Color>. The static
 * constructor registers create with the Factory under the native class key, so the Factory builds
 * this wrapper whenever it meets a pointer of that class. create stores the pointer both in the
 * base reference and in rep_. Count, ContainsKey, TryGetValue, the indexer setter, Remove and
 * Clear each go straight to the native table through NativeAttributes on rep_. The pair-based
 * members (Add, Contains, Remove, CopyTo, enumeration) are built from those. Nothing is cached on
 * the managed side, so each call sees the current native contents.
 */
namespace Daldatec.Internal.Engine
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;

    using Daldatec;
    using Daldatec.Engine;
    /// <summary>
    /// <para>A dictionary with colours.</para>
    /// </summary>
    [EngineAttribute]
    [System.Diagnostics.DebuggerTypeProxy(typeof(ColorKeyValueTable.ColorKeyValueTable_DebugView))]
    [System.Diagnostics.DebuggerDisplay("Count = {Count}")]
    public sealed class ColorKeyValueTable : KeyValueTable<Color>
    {
        /// <summary>
        /// Runs once before the type is first used; without this registration
        /// Factory.CreateInstance could not wrap pointers of this native class as a
        /// ColorKeyValueTable.
        /// </summary>
        static unsafe ColorKeyValueTable()
        {
            IntPtr ptr = (IntPtr)(void*)NativeMethods.colorkeyvaluetable_dotnet_class();
            Factory.RegisterCreateInstanceCallback(ptr, ColorKeyValueTable.create);
        }

        /// <summary>
        /// Performs the same registration as the static constructor, with the same key and
        /// callback.
        /// </summary>
        private static unsafe void init_Class()
        {
            IntPtr ptr = (IntPtr)(void*)NativeMethods.colorkeyvaluetable_dotnet_class();
            Factory.RegisterCreateInstanceCallback(ptr, ColorKeyValueTable.create);
        }

        /// <summary>
        /// Builds a wrapper around an existing native table without creating anything native. The
        /// cast below makes the call resolve to EngineObject.init, which takes the reference. rep_
        /// is then set here by hand, which has the same effect as calling this class's init. A zero
        /// pointer is not rejected: it yields a wrapper whose base init takes no reference.
        /// </summary>
        internal static unsafe new EngineObject create(IntPtr ptr)
        {
            ColorKeyValueTable instance =
                new ColorKeyValueTable(EngineObject.EngineObjectConstructor.Init);
            IntPtr clientData;
            // Both locals hold the same address as ptr; the ToPointer round trip does not change
            // the value.
            IntPtr ptr2 = clientData =
                    new IntPtr(ptr.ToPointer());
            ((EngineObject)instance).init((IntPtr)clientData);
            // rep_ is what every table member passes to NativeAttributes, so it must be set before
            // the wrapper is handed out.
            instance.rep_ = ptr2;
            return instance;
        }

        /// <summary>
        /// The native table pointer used by every member below; only create and init assign it.
        /// </summary>
        private nint rep_;

        //****************************************************
        //                      Constructors
        //****************************************************

        protected ColorKeyValueTable(EngineObject.EngineObjectConstructor a)
            : base(a)
        {
        }


        //****************************************************
        //               Internal Constructors (Init)
        //****************************************************

        protected unsafe new void init(IntPtr rep)
        {
            // Hides EngineObject.init: it takes the base reference, then keeps the same pointer in
            // this class's rep_.
            IntPtr arg;

            arg = new IntPtr(rep.ToPointer());
            base.init(arg);

            this.rep_ = rep;
        }

        //****************************************************
        //                     Public methods
        //****************************************************

        public sealed override void AddRange(KeyValueTable<Color> items)
        {
            // Each pair goes through Add, so a key already present throws partway and the pairs
            // added before it stay in the table. Passing a non-empty table to its own AddRange
            // throws on its first key, because the snapshot enumerator yields keys that are all
            // present.
            if (items == null)
                throw new ArgumentNullException("items");
            foreach (KeyValuePair<AttributeValue, Color> pair in items)
            {
                KeyValuePair<AttributeValue, Color> item = pair;
                this.Add(item);
            }
        }


        /// <summary>
        /// Same rules as the overload above, for any sequence of pairs; a key repeated inside items
        /// throws when its second occurrence is reached.
        /// </summary>
        public sealed override void AddRange(IEnumerable<KeyValuePair<AttributeValue, Color>> items)
        {
            if (items == null)
                throw new ArgumentNullException("items");
            foreach (KeyValuePair<AttributeValue, Color> item in items)
                this.Add(item);
        }


        public sealed override void Add(AttributeValue key, Color value)
        {
            // The check and the write are two separate native calls. Using the indexer setter
            // alone would overwrite an existing key instead of throwing.
            if (this.ContainsKey(key))
            {
                throw new ArgumentException("An item with the same key has already been added.");
            }
            this[key] = value;
        }


        public sealed override void Add(KeyValuePair<AttributeValue, Color> item)
        {
            AttributeValue key = item.Key;
            this.Add(key, item.Value);
        }


        public sealed override bool Contains(KeyValuePair<AttributeValue, Color> item)
        {
            bool result = false;
            Color value;
            AttributeValue key = item.Key;
            // A pair matches only if the key exists and the value is equal under ==.
            if (TryGetValue(key, out value) &&
                value == item.Value)
            {
                result = true;
            }

            return result;
        }


        public sealed override void CopyTo(KeyValuePair<AttributeValue, Color>[] array,
                           Int32 arrayIndex)
        {
            if (array == null)
                throw new ArgumentNullException("array");
            if (arrayIndex < 0)
                throw new ArgumentOutOfRangeException("arrayIndex");

            // Example: with Count 3, array length 5 and arrayIndex 2, the room is 5 - 2 = 3, which
            // fills slots 2 to 4. With arrayIndex 3 only 2 slots remain, so ArgumentException is
            // thrown. An arrayIndex past the end also lands here as ArgumentException, because the
            // difference is negative.
            if (array.Rank != 1 ||
                (array.Length - arrayIndex) < this.Count)
            {
                throw new ArgumentException("array");
            }

            int index = 0;
            // Iterates the snapshot list from GetEnumerator, so the pairs come from one pass over
            // the keys.
            foreach (KeyValuePair<AttributeValue, Color> item in this)
            {
                array[index + arrayIndex] = item;
                ++index;
            }
        }


        public sealed override IEnumerator<KeyValuePair<AttributeValue, Color>> GetEnumerator()
        {
            // Builds the full list of pairs first and enumerates that list. The table can
            // therefore change during enumeration without invalidating the enumerator, and such
            // changes are not seen. Each key costs one more native lookup through the indexer.
            List<KeyValuePair<AttributeValue, Color>> list =
                new List<KeyValuePair<AttributeValue, Color>>();

            foreach (AttributeValue key in this.Keys)
            {
                KeyValuePair<AttributeValue, Color> item =
                    new KeyValuePair<AttributeValue, Color>(key,
                                                             this[key]);
                list.Add(item);
            }

            return list.GetEnumerator();
        }


        public sealed override bool Remove(KeyValuePair<AttributeValue, Color> item)
        {
            bool result = false;
            Color value;
            AttributeValue key = item.Key;
            // Removes only when the key is present and its stored colour equals item.Value under
            // ==. A different colour under the same key leaves the table unchanged and returns
            // false.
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
            // Asked of the native table on every read; no count is kept on the managed side.
            get { return NativeAttributes.TableSize(rep_); }
        }

        public sealed override ICollection<Daldatec.Engine.AttributeValue> Keys
        {
            get
            {
                List<Daldatec.Engine.AttributeValue> keys = new List<Daldatec.Engine.AttributeValue>();
                // Each raw native key is wrapped in a new AttributeValue. The returned list is a
                // copy, so adding to it does not change the table.
                foreach (object key in NativeAttributes.Map<object>(rep_).Keys)
                {
                    keys.Add(new Daldatec.Engine.AttributeValue(key));
                }
                return keys;
            }
        }

        public sealed override ICollection<Color> Values
        {
            get
            {
                List<Color> values = new List<Color>();
                foreach (object v in NativeAttributes.Map<object>(rep_).Values)
                {
                    // An unboxing cast: a stored value that is not a boxed Color throws
                    // InvalidCastException.
                    values.Add((Color)v);
                }
                return values;
            }
        }

        /// <summary>
        /// Reading a missing key throws KeyNotFoundException; writing adds or overwrites.
        /// </summary>
        public sealed override Color this[Daldatec.Engine.AttributeValue key]
        {
            get
            {
                Color value;
                if (!TryGetValue(key, out value))
                {
                    throw new KeyNotFoundException();
                }
                return value;
            }
            // Stores under key.Value, the raw value inside the AttributeValue. ContainsKey,
            // TryGetValue and Remove look up that same raw value, so keys match by it.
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
            // Returns whatever the native removal reports, and Remove(pair) passes that result on.
            return NativeAttributes.TableRemove(rep_, key.Value);
        }

        public sealed override bool TryGetValue(Daldatec.Engine.AttributeValue key, out Color value)
        {
            object v;
            // On a miss the out value is Color.Empty. That value alone cannot tell a missing key
            // from a stored empty colour, so check the returned flag.
            bool found = NativeAttributes.Map<object>(rep_).TryGetValue(key.Value, out v);
            value = found ? (Color)v : Color.Empty;
            return found;
        }

        public override bool IsReadOnly
        {
            get
            {
                // Every mutating member writes straight through to the native table.
                return false;
            }
        }


        #region Nested type: ColorKeyValueTable_DebugView

        /// <summary>
        /// Used by the debugger through DebuggerTypeProxy to show the table as an array of pairs.
        /// RootHidden lists the pairs directly under the table instead of under an Items node.
        /// </summary>
        internal sealed class ColorKeyValueTable_DebugView
        {
            private ColorKeyValueTable coll_;

            public ColorKeyValueTable_DebugView(ColorKeyValueTable coll)
            {
                this.coll_ = coll;
            }

            [System.Diagnostics.DebuggerBrowsable(
                System.Diagnostics.DebuggerBrowsableState.RootHidden)]
            public KeyValuePair<AttributeValue, Color>[] Items
            {
                get
                {
                    // Sized from Count and filled by CopyTo, whose room check passes exactly at
                    // this size with index 0.
                    KeyValuePair<AttributeValue, Color>[] items =
                        new KeyValuePair<AttributeValue, Color>[this.coll_.Count];
                    this.coll_.CopyTo(items, 0);
                    return items;
                }
            }
        }
        #endregion
    }
}
