using System;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Daldatec.Engine;

namespace Daldatec.Internal.Engine
{
    /// <summary>
    /// Managed view of a native table mapping attribute keys to Shape values.
    /// </summary>
    [EngineAttribute]
    [DebuggerTypeProxyAttribute(typeof(ShapeKeyValueTable.ShapeKeyValueTable_DebugView))]
    [DebuggerDisplayAttribute("Count = {Count}")]
    public sealed class ShapeKeyValueTable : Daldatec.Engine.KeyValueTable<Daldatec.Engine.Shape>
    {
        /// <summary>
        /// Registers create under the native type name so the factory can wrap native tables as
        /// this class.
        /// </summary>
        static unsafe ShapeKeyValueTable()
        {
            IntPtr cpp_type_name__ = new IntPtr((void*)Module1.iuc());
            Factory.RegisterCreateInstanceCallback(cpp_type_name__, new CreateInstanceCallback(create));
        }

        private static unsafe new void init_Class()
        {
            IntPtr cpp_type_name__ = new IntPtr((void*)Module1.iuc());
            Factory.RegisterCreateInstanceCallback(cpp_type_name__, new CreateInstanceCallback(create));
        }

        internal static unsafe Daldatec.Engine.EngineObject create(IntPtr ptr)
        {
            // The object is unbound until base init and rep_ are given the native pointer.
            ShapeKeyValueTable table = new ShapeKeyValueTable(EngineObject.EngineObjectConstructor.Init);
            IntPtr baseRep;
            
            IntPtr rep;
            IntPtr temp = new IntPtr(ptr.ToPointer());
            rep = temp;
            baseRep = new IntPtr(rep.ToPointer());
            
            ((EngineObject)table).init(baseRep);
            table.rep_ = rep;
            
            return (ShapeKeyValueTable)table;
        }

        private IntPtr rep_;

        /// <exclude />
        protected ShapeKeyValueTable(EngineObject.EngineObjectConstructor constructor) : base (constructor)
        {
        }

        /// <exclude />
        protected unsafe new void init(IntPtr rep)
        {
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
        public sealed override void AddRange (KeyValueTable<Daldatec.Engine.Shape> items)
        {
            // Entries already added stay when a duplicate key makes Add throw partway through.
            if (items == null)
                throw new ArgumentNullException("items");

            using (IEnumerator<KeyValuePair<AttributeValue, Daldatec.Engine.Shape>> enumerator = items.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    KeyValuePair<AttributeValue, Daldatec.Engine.Shape> item = enumerator.Current;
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
        public sealed override void AddRange (IEnumerable<KeyValuePair<AttributeValue, Daldatec.Engine.Shape>> items)
        {
            if (items == null)
                throw new ArgumentNullException("items");

            using (IEnumerator<KeyValuePair<AttributeValue, Daldatec.Engine.Shape>> enumerator = items.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    KeyValuePair<AttributeValue, Daldatec.Engine.Shape> item = enumerator.Current;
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
        public sealed override void Add (AttributeValue key, Daldatec.Engine.Shape value)
        {
            // The indexer would overwrite, so this check enforces unique keys.
            if (ContainsKey(key))
                throw new ArgumentException("An item with the same key has already been added.");
            else
                this[key] = value;
        }

        /// <exclude />
        public sealed override void Add (KeyValuePair<AttributeValue, Daldatec.Engine.Shape> item)
        {
            AttributeValue obj = item.Key;
            Add(obj, item.Value);
        }

        /// <exclude />
        [return: MarshalAsAttribute(UnmanagedType.U1)]
        public sealed override bool Contains (KeyValuePair<AttributeValue, Daldatec.Engine.Shape> item)
        {
            bool result = false;
            Daldatec.Engine.Shape value;
            AttributeValue obj = item.Key;
            // Matches only when the key is present and its value equals the given one.
            if (TryGetValue(obj, out value))
                result = value == item.Value;
            return result;
        }

        /// <exclude />
        public sealed override void CopyTo (KeyValuePair<AttributeValue, Daldatec.Engine.Shape>[] array, int arrayIndex)
        {
            if (array == null)
                throw new ArgumentNullException("array");
            if (arrayIndex < 0)
                throw new ArgumentOutOfRangeException("arrayIndex");
            // Needs Count free slots starting at arrayIndex; too little room gives
            // ArgumentException.
            if ((array.Rank == 1) && (array.Length - arrayIndex >= Count))
            {
                using (IEnumerator<KeyValuePair<AttributeValue, Daldatec.Engine.Shape>> enumerator = GetEnumerator())
                {
                    int index = 0;
                    while (enumerator.MoveNext())
                    {
                        KeyValuePair<AttributeValue, Daldatec.Engine.Shape> obj = enumerator.Current;
                        array[index + arrayIndex] = obj;
                        ++index;
                    }
                }
                return;
            }
            throw new ArgumentException("array");
        }

        /// <exclude />
        public sealed override IEnumerator<KeyValuePair<AttributeValue, Daldatec.Engine.Shape>> GetEnumerator ()
        {
            // Returns an enumerator over a list of pairs taken now, reading each value once
            // through the indexer.
            using (IEnumerator<AttributeValue> enumerator = Keys.GetEnumerator())
            {
                AttributeValue key;
                List<KeyValuePair<AttributeValue, Daldatec.Engine.Shape>> listCopy = new List<KeyValuePair<AttributeValue, Daldatec.Engine.Shape>>();
                while (enumerator.MoveNext())
                {
                    key = enumerator.Current;
                    KeyValuePair<AttributeValue, Daldatec.Engine.Shape> listElement;
                    listElement = new KeyValuePair<AttributeValue, Daldatec.Engine.Shape>(key, this[key]);
                    listCopy.Add(listElement);
                }
                IEnumerator<KeyValuePair<AttributeValue, Daldatec.Engine.Shape>> result = listCopy.GetEnumerator();
                return result;
            }
        }

        /// <exclude />
        [return: MarshalAsAttribute(UnmanagedType.U1)]
        public sealed override bool Remove (KeyValuePair<AttributeValue, Daldatec.Engine.Shape> item)
        {
            bool result = false;
            AttributeValue key;
            Daldatec.Engine.Shape value;
            AttributeValue obj = item.Key;
            // Removes only when the stored value matches the pair's value.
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
            get { return NativeAttributes.TableSize(rep_); }
        }

        public sealed override ICollection<Daldatec.Engine.AttributeValue> Keys
        {
            get
            {
                List<Daldatec.Engine.AttributeValue> keys = new List<Daldatec.Engine.AttributeValue>();
                foreach (object key in NativeAttributes.Map<object>(rep_).Keys)
                {
                    keys.Add(new Daldatec.Engine.AttributeValue(key));
                }
                return keys;
            }
        }

        public sealed override ICollection<Daldatec.Engine.Shape> Values
        {
            get
            {
                List<Daldatec.Engine.Shape> values = new List<Daldatec.Engine.Shape>();
                foreach (object v in NativeAttributes.Map<object>(rep_).Values)
                {
                    values.Add((Daldatec.Engine.Shape)(int)v);
                }
                return values;
            }
        }

        /// <summary>
        /// Reading a missing key throws KeyNotFoundException; writing adds or overwrites.
        /// </summary>
        public sealed override Daldatec.Engine.Shape this[Daldatec.Engine.AttributeValue key]
        {
            get
            {
                Daldatec.Engine.Shape value;
                if (!TryGetValue(key, out value))
                {
                    throw new KeyNotFoundException();
                }
                return value;
            }
            set { NativeAttributes.TableSet(rep_, key.Value, (int)value); }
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

        public sealed override bool TryGetValue(Daldatec.Engine.AttributeValue key, out Daldatec.Engine.Shape value)
        {
            object v;
            bool found = NativeAttributes.Map<object>(rep_).TryGetValue(key.Value, out v);
            value = found ? (Daldatec.Engine.Shape)(int)v : default(Daldatec.Engine.Shape);
            return found;
        }

        /// <exclude />
        public override bool IsReadOnly
        {
            [return: MarshalAsAttribute(UnmanagedType.U1)]
            get
            {
                return false;
            }
        }

        /// <exclude />
        internal sealed class ShapeKeyValueTable_DebugView
        {
            public ShapeKeyValueTable_DebugView(ShapeKeyValueTable coll)
            {
              coll_ = coll;
            }

            private ShapeKeyValueTable coll_;

            /// <exclude />
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.RootHidden)]
            public KeyValuePair<AttributeValue, Daldatec.Engine.Shape>[] Items
            {
                get
                {
                    // Count is read before the copy; CopyTo throws if the table grows in between.
                    KeyValuePair<AttributeValue, Daldatec.Engine.Shape>[] list = new KeyValuePair<AttributeValue, Daldatec.Engine.Shape>[coll_.Count];
                    coll_.CopyTo(list, 0);
                    return list;
                }
            }
        }
    }
}
