/*
 * Presents a native table of PickingSupport values keyed by AttributeValue as a .NET
 * dictionary-style collection. The static constructor registers create with Factory under the
 * native table's type id, and create stores the wrapped pointer in rep_ through init. Reads go
 * through NativeAttributes.Map over rep_; writes, removals and clearing go through
 * NativeAttributes table calls. Values are stored as int and cast back to the enum. Keys, Values
 * and the enumerator build fresh lists on each call, so later changes to the table do not alter
 * them.
 */
using System;
using System.Collections;
using System.Collections.Generic;


using Daldatec.Engine;

namespace Daldatec.Internal.Engine
{
	[Engine]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[System.Diagnostics.DebuggerTypeProxy(typeof(PickingSupportKeyValueTable.PickingSupportKeyValueTable_DebugView))]
	public sealed class PickingSupportKeyValueTable : KeyValueTable<PickingSupport>
	{
		IntPtr rep_;

		/// <summary>
		/// Registration ties the native type id to create. The attribute variable's Table getter
		/// relies on it when it passes a table pointer to Factory.CreateInstance.
		/// </summary>
		static PickingSupportKeyValueTable()
		{
			unsafe
			{
				Factory.RegisterCreateInstanceCallback(new IntPtr(CAttributes.PickingSupportKeyValueTable_typeId()), create);
			}
		}

		/// <summary>
		/// Performs the same registration as the static constructor.
		/// </summary>
		private static void init_Class()
		{
			unsafe
			{
				Factory.RegisterCreateInstanceCallback(new IntPtr(CAttributes.PickingSupportKeyValueTable_typeId()), create);
			}
		}

		internal static EngineObject create(IntPtr ptr)
		{
			unsafe
			{
				IntPtr mem1Ptr;
				IntPtr mem2Ptr;
				// The tag constructor does no setup, so init must run next to give both the base
				// class and rep_ the native pointer.
				var u = new PickingSupportKeyValueTable(EngineObjectConstructor.Init);
				mem2Ptr = new IntPtr(ptr.ToPointer());
				mem1Ptr = mem2Ptr;
				u.init(mem1Ptr);
				u.rep_ = mem2Ptr;
				return u;
			}
		}

		protected PickingSupportKeyValueTable(EngineObject.EngineObjectConstructor constructorTag)
			: base(constructorTag)
		{
		}

		/// <summary>
		/// Gives the pointer to the base class and keeps it in rep_, which every table operation
		/// below passes to NativeAttributes.
		/// </summary>
		protected unsafe void init(IntPtr rep)
		{
			var ptr = new IntPtr(rep.ToPointer());
			base.init(ptr);
			rep_ = rep;
		}

		/// <summary>
		/// Pairs go through Add one at a time. A key that is already present, or repeated within
		/// items, throws ArgumentException partway through, and the pairs added before it stay in
		/// the table.
		/// </summary>
		public override sealed void AddRange(KeyValueTable<PickingSupport> items)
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
		
		public override sealed void AddRange(IEnumerable<KeyValuePair<AttributeValue, PickingSupport>> items)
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

		public override sealed void Add(AttributeValue key, PickingSupport value)
		{
			unsafe
			{
				// This check is needed because the indexer setter overwrites without complaint.
				// For example, adding key k twice stores it once and throws on the second call.
				if (this.ContainsKey(key))
				{
					throw new ArgumentException("An item with the same key has already been added.");
				}
				this[key] = value;
			}
		}

		public override sealed void Add(KeyValuePair<AttributeValue, PickingSupport> item)
		{
			unsafe
			{
				var key = item.Key;
				this.Add(key, item.Value);
			}
		}

		public override sealed bool Contains(KeyValuePair<AttributeValue, PickingSupport> item)
		{
			unsafe
			{
				bool b = false;
				PickingSupport x;
				var key = item.Key;
				// A pair matches only when its key is present and the stored value is equal to its
				// value, so a present key with a different value gives false.
				if (TryGetValue(key, out x))
				{
					b = x == item.Value;
				}
				return b;
			}
		}

		public override sealed void CopyTo(KeyValuePair<AttributeValue, PickingSupport>[] array, int arrayIndex)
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
				// The space check uses Count. For example, copying 3 entries into an array of
				// length 5 allows arrayIndex of at most 2.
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

		public override sealed IEnumerator<KeyValuePair<AttributeValue, PickingSupport>> GetEnumerator()
		{
			unsafe
			{
				// Every key from Keys is looked up again through the indexer, and all pairs are
				// collected into a list first. The enumerator therefore walks a snapshot, and
				// changing the table while enumerating does not affect it.
				List<KeyValuePair<AttributeValue, PickingSupport>> ret = new List<KeyValuePair<AttributeValue, PickingSupport>>();
				using (var e = Keys.GetEnumerator()) while (e.MoveNext())
				{
					var key = e.Current;
					var kvp = new KeyValuePair<AttributeValue, PickingSupport>(key, this[key]);
					ret.Add(kvp);
				}
				return ret.GetEnumerator();
			}
		}

		public override sealed bool Remove(KeyValuePair<AttributeValue, PickingSupport> item)
		{
			unsafe
			{
				bool b = false;
				PickingSupport x;
				var key = item.Key;
				if (TryGetValue(key, out x))
				{
					// The key is removed only when the stored value equals the pair's value;
					// otherwise the method returns false.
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
			// The size comes from the native table rather than from Keys, so no list is built.
			get { return NativeAttributes.TableSize(rep_); }
		}

		public sealed override ICollection<Daldatec.Engine.AttributeValue> Keys
		{
			get
			{
				List<Daldatec.Engine.AttributeValue> keys = new List<Daldatec.Engine.AttributeValue>();
				foreach (object key in NativeAttributes.Map<object>(rep_).Keys)
				{
					// Each native key object is wrapped in a new AttributeValue. Lookups take the
					// opposite path and pass key.Value to the native map.
					keys.Add(new Daldatec.Engine.AttributeValue(key));
				}
				return keys;
			}
		}

		public sealed override ICollection<PickingSupport> Values
		{
			get
			{
				List<PickingSupport> values = new List<PickingSupport>();
				foreach (object v in NativeAttributes.Map<object>(rep_).Values)
				{
					values.Add((PickingSupport)(int)v);
				}
				return values;
			}
		}

		/// <summary>
		/// Reading a missing key throws KeyNotFoundException; writing adds or overwrites.
		/// </summary>
		public sealed override PickingSupport this[Daldatec.Engine.AttributeValue key]
		{
			get
			{
				PickingSupport value;
				if (!TryGetValue(key, out value))
				{
					throw new KeyNotFoundException();
				}
				return value;
			}
			// Adds a new key or overwrites an existing one, storing the enum as an int. Add relies
			// on this after its duplicate check.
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

		public sealed override bool TryGetValue(Daldatec.Engine.AttributeValue key, out PickingSupport value)
		{
			object v;
			// The indexer, Contains and the pair form of Remove all build on this lookup. On a
			// miss, value is the enum's zero value.
			bool found = NativeAttributes.Map<object>(rep_).TryGetValue(key.Value, out v);
			value = found ? (PickingSupport)(int)v : default(PickingSupport);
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
		/// Debugger proxy that copies the entries into an array sized by Count.
		/// </summary>
		internal sealed class PickingSupportKeyValueTable_DebugView
		{
			PickingSupportKeyValueTable coll_;
			public PickingSupportKeyValueTable_DebugView(PickingSupportKeyValueTable coll)
			{
				coll_ = coll;
			}

			/// <summary>
			/// RootHidden makes the debugger list the pairs directly under the table instead of
			/// under an Items node.
			/// </summary>
			[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
			public KeyValuePair<AttributeValue, PickingSupport>[] Items
			{
				get
				{
					KeyValuePair<AttributeValue, PickingSupport>[] items = new KeyValuePair<AttributeValue, PickingSupport>[coll_.Count];
					coll_.CopyTo(items, 0);
					return items;
				}
			}
		}
	}
}
