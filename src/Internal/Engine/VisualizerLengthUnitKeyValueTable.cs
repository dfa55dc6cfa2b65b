/*
 * Exposes a native table of VisualizerLengthUnit values keyed by AttributeValue as a .NET
 * dictionary-style collection. Its static constructor registers create with Factory for the native
 * table's type id, and create keeps the wrapped pointer in rep_ through init. Lookups read
 * NativeAttributes.Map over rep_, and changes go through NativeAttributes table calls. Values are
 * kept as int and cast back to the enum. Keys, Values and enumeration each build a new list, so
 * they are snapshots unaffected by later changes.
 */
using System;
using System.Collections;
using System.Collections.Generic;


using Daldatec.Engine;

namespace Daldatec.Internal.Engine
{
	[Engine]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[System.Diagnostics.DebuggerTypeProxy(typeof(VisualizerLengthUnitKeyValueTable.VisualizerLengthUnitKeyValueTable_DebugView))]
	public sealed class VisualizerLengthUnitKeyValueTable : KeyValueTable<VisualizerLengthUnit>
	{
		IntPtr rep_;

		/// <summary>
		/// Registration binds the native type id to create. The attribute variable's Table getter
		/// needs this when it hands a table pointer to Factory.CreateInstance.
		/// </summary>
		static VisualizerLengthUnitKeyValueTable()
		{
			unsafe
			{
				Factory.RegisterCreateInstanceCallback(new IntPtr(CAttributes.VisualizerLengthUnitKeyValueTable_typeId()), create);
			}
		}

		/// <summary>
		/// Repeats the registration done by the static constructor.
		/// </summary>
		private static void init_Class()
		{
			unsafe
			{
				Factory.RegisterCreateInstanceCallback(new IntPtr(CAttributes.VisualizerLengthUnitKeyValueTable_typeId()), create);
			}
		}

		internal static EngineObject create(IntPtr ptr)
		{
			unsafe
			{
				IntPtr mem1Ptr;
				IntPtr mem2Ptr;
				// The tag constructor leaves the object unset, so init has to follow to store the
				// native pointer in the base class and in rep_.
				var u = new VisualizerLengthUnitKeyValueTable(EngineObjectConstructor.Init);
				mem2Ptr = new IntPtr(ptr.ToPointer());
				mem1Ptr = mem2Ptr;
				u.init(mem1Ptr);
				u.rep_ = mem2Ptr;
				return u;
			}
		}

		protected VisualizerLengthUnitKeyValueTable(EngineObject.EngineObjectConstructor constructorTag)
			: base(constructorTag)
		{
		}

		/// <summary>
		/// Passes the pointer to the base class and stores it in rep_, which all table operations
		/// below use.
		/// </summary>
		protected unsafe void init(IntPtr rep)
		{
			var ptr = new IntPtr(rep.ToPointer());
			base.init(ptr);
			rep_ = rep;
		}

		/// <summary>
		/// Each pair is added through Add. A duplicate key, whether already in the table or
		/// repeated in items, throws ArgumentException midway, and the earlier pairs remain added.
		/// </summary>
		public override sealed void AddRange(KeyValueTable<VisualizerLengthUnit> items)
		{
			unsafe
			{
				if (items == null)
				{
					throw new ArgumentNullException("items");
				}
				foreach (var kv in items)
				{
					this.Add(kv);
				}
			}
		}
		
		public override sealed void AddRange(IEnumerable<KeyValuePair<AttributeValue, VisualizerLengthUnit>> items)
		{
			unsafe
			{
				if (items == null)
				{
					throw new ArgumentNullException("items");
				}
				foreach (var kv in items)
				{
					this.Add(kv);
				}
			}
		}

		public override sealed void Add(AttributeValue key, VisualizerLengthUnit value)
		{
			unsafe
			{
				// The indexer setter would silently overwrite an existing key, so Add checks
				// first. For example, a second Add of key k throws and leaves the first value in
				// place.
				if (this.ContainsKey(key))
				{
					throw new ArgumentException("An item with the same key has already been added.");
				}
				this[key] = value;
			}
		}

		public override sealed void Add(KeyValuePair<AttributeValue, VisualizerLengthUnit> item)
		{
			unsafe
			{
				var key = item.Key;
				this.Add(key, item.Value);
			}
		}

		public override sealed bool Contains(KeyValuePair<AttributeValue, VisualizerLengthUnit> item)
		{
			unsafe
			{
				bool b = false;
				VisualizerLengthUnit x;
				var key = item.Key;
				// Gives true only when the key exists and its stored value equals the pair's
				// value; the same key with another value gives false.
				if (TryGetValue(key, out x))
				{
					b = x == item.Value;
				}
				return b;
			}
		}

		public override sealed void CopyTo(KeyValuePair<AttributeValue, VisualizerLengthUnit>[] array, int arrayIndex)
		{
			unsafe
			{
				if (array == null)
				{
					throw new ArgumentNullException("array");
				}
				if (arrayIndex < 0)
				{
					throw new ArgumentOutOfRangeException("arrayIndex");
				}
				// Space is measured against Count. For example, 4 entries fit into an array of
				// length 6 only when arrayIndex is 2 or less.
				if (array.Rank != 1 || array.Length - arrayIndex < this.Count)
				{
					throw new ArgumentException("array");
				}
				int i = 0;
				using (var e = GetEnumerator()) while (e.MoveNext())
				{
					array[i + arrayIndex] = e.Current;
					i++;
				}
			}
		}

		public override sealed IEnumerator<KeyValuePair<AttributeValue, VisualizerLengthUnit>> GetEnumerator()
		{
			unsafe
			{
				List<KeyValuePair<AttributeValue, VisualizerLengthUnit>> ret = new List<KeyValuePair<AttributeValue, VisualizerLengthUnit>>();
				// Each key from Keys is read again through the indexer, and the pairs are
				// collected into a list before the enumerator is returned. Changing the table
				// during enumeration therefore does not affect it.
				using (var e = Keys.GetEnumerator()) while (e.MoveNext())
				{
					var key = e.Current;
					var kvp = new KeyValuePair<AttributeValue, VisualizerLengthUnit>(key, this[key]);
					ret.Add(kvp);
				}
				return ret.GetEnumerator();
			}
		}

		public override sealed bool Remove(KeyValuePair<AttributeValue, VisualizerLengthUnit> item)
		{
			unsafe
			{
				bool b = false;
				VisualizerLengthUnit x;
				var key = item.Key;
				// Removal happens only when the stored value matches the pair's value; otherwise
				// the method returns false without changing the table.
				if (TryGetValue(key, out x))
				{
					if (x == item.Value)
					{
						var key2 = item.Key;
						b = Remove(key2);
					}
				}
				return b;
			}
		}

		public sealed override int Count
		{
			// Asks the native table for its size directly instead of building the Keys list.
			get { return NativeAttributes.TableSize(rep_); }
		}

		public sealed override ICollection<Daldatec.Engine.AttributeValue> Keys
		{
			get
			{
				List<Daldatec.Engine.AttributeValue> keys = new List<Daldatec.Engine.AttributeValue>();
				foreach (object key in NativeAttributes.Map<object>(rep_).Keys)
				{
					// Every native key object is wrapped in a new AttributeValue. Lookups pass
					// key.Value back to the native map.
					keys.Add(new Daldatec.Engine.AttributeValue(key));
				}
				return keys;
			}
		}

		public sealed override ICollection<VisualizerLengthUnit> Values
		{
			get
			{
				List<VisualizerLengthUnit> values = new List<VisualizerLengthUnit>();
				foreach (object v in NativeAttributes.Map<object>(rep_).Values)
				{
					values.Add((VisualizerLengthUnit)(int)v);
				}
				return values;
			}
		}

		/// <summary>
		/// Reading a missing key throws KeyNotFoundException; writing adds or overwrites.
		/// </summary>
		public sealed override VisualizerLengthUnit this[Daldatec.Engine.AttributeValue key]
		{
			get
			{
				VisualizerLengthUnit value;
				if (!TryGetValue(key, out value))
				{
					throw new KeyNotFoundException();
				}
				return value;
			}
			// Inserts or overwrites with the enum's int. Add uses this only after its duplicate
			// check.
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

		public sealed override bool TryGetValue(Daldatec.Engine.AttributeValue key, out VisualizerLengthUnit value)
		{
			object v;
			// The indexer, Contains and the pair form of Remove all depend on this lookup. A miss
			// yields the enum's zero value and false.
			bool found = NativeAttributes.Map<object>(rep_).TryGetValue(key.Value, out v);
			value = found ? (VisualizerLengthUnit)(int)v : default(VisualizerLengthUnit);
			return found;
		}

		public override bool IsReadOnly
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Debugger proxy that fills an array sized by Count through CopyTo.
		/// </summary>
		internal sealed class VisualizerLengthUnitKeyValueTable_DebugView
		{
			VisualizerLengthUnitKeyValueTable coll_;
			public VisualizerLengthUnitKeyValueTable_DebugView(VisualizerLengthUnitKeyValueTable coll)
			{
				coll_ = coll;
			}

			/// <summary>
			/// RootHidden shows the pairs directly under the table in the debugger, with no Items
			/// node in between.
			/// </summary>
			[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
			public KeyValuePair<AttributeValue, VisualizerLengthUnit>[] Items
			{
				get
				{
					KeyValuePair<AttributeValue, VisualizerLengthUnit>[] items = new KeyValuePair<AttributeValue, VisualizerLengthUnit>[coll_.Count];
					coll_.CopyTo(items, 0);
					return items;
				}
			}
		}
	}
}
