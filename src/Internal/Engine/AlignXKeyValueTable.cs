/*
 * Presents a native table mapping AttributeValue keys to AlignX values as a managed dictionary,
 * with rep_ holding the native pointer. The static constructor registers create with Factory under
 * the table's type id so a native pointer of that type can be wrapped; create builds the object
 * and calls init to attach the pointer. Native access goes through NativeAttributes on rep_, with
 * keys unwrapped to key.Value and values passed as integers. Enumeration, Keys and Values return
 * newly built lists, and Add, Contains, pair Remove and CopyTo are built on the indexer,
 * ContainsKey and TryGetValue.
 */
using System;
using System.Collections.Generic;
using Daldatec.Engine;

namespace Daldatec.Internal.Engine
{
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[EngineAttribute]
	[System.Diagnostics.DebuggerTypeProxy(typeof(AlignXKeyValueTable.AlignXKeyValueTable_DebugView))]
	public sealed partial class AlignXKeyValueTable : KeyValueTable<AlignX>
	{
		/// <summary>
		/// Native table pointer, set by init and again by create; every native call in this class
		/// reads it.
		/// </summary>
		private IntPtr rep_;


		unsafe static AlignXKeyValueTable()
		{
			IntPtr ptr = new IntPtr(Interop.AlignXKeyValueTable_CreateTypeID());
			Factory.RegisterCreateInstanceCallback(ptr, new CreateInstanceCallback(create));
		}


		private static unsafe void init_Class()
		{
			// Performs the same registration as the static constructor.
			IntPtr ptr = new IntPtr(Interop.AlignXKeyValueTable_CreateTypeID());
			Factory.RegisterCreateInstanceCallback(ptr, new CreateInstanceCallback(create));
		}


		internal unsafe static EngineObject create(IntPtr ptr)
		{
			// The object is not usable until init attaches the native pointer, since every member
			// reads rep_.
			AlignXKeyValueTable val = new AlignXKeyValueTable(EngineObjectConstructor.Init);

			unsafe
			{
				IntPtr p = new IntPtr(ptr.ToPointer());
				IntPtr s2 = p;

				val.init(new IntPtr(s2.ToPointer()));

				val.rep_ = s2;
			}

			return val;
		}
		

		protected AlignXKeyValueTable(EngineObjectConstructor o) : base(o)
		{
		}


		protected unsafe void init(IntPtr rep)
		{
			unsafe
			{
				IntPtr r = new IntPtr(rep.ToPointer());
				// The base class receives the pointer before rep_ is stored here.
				base.init(r);
				rep_ = rep;
			}
		}


		public sealed override void AddRange(KeyValueTable<AlignX> items) 
		{
			if(items == null)
			{
				throw new System.ArgumentNullException("items");
			}

			// Each pair goes through Add, so a key already present throws ArgumentException part
			// way, leaving the earlier pairs added.
			using(IEnumerator<KeyValuePair<AttributeValue, AlignX>> pairs = items.GetEnumerator())
			{
				while(pairs.MoveNext())
				{
					KeyValuePair<AttributeValue, AlignX> item = pairs.Current;
					Add(item);
				}
			}
		}

		public sealed override void AddRange(System.Collections.Generic.IEnumerable<System.Collections.Generic.KeyValuePair<AttributeValue, AlignX>> items) 
		{
			if(items == null)
			{
				throw new System.ArgumentNullException("items");
			}

			using(IEnumerator<KeyValuePair<AttributeValue, AlignX>> pairs = items.GetEnumerator())
			{
				while(pairs.MoveNext())
				{
					KeyValuePair<AttributeValue, AlignX> item = pairs.Current;
					Add(item);
				}
			}
		}

		public sealed override void Add(AttributeValue key, AlignX value) 
		{
			// Duplicates are refused by this check, whereas the indexer setter alone would
			// overwrite.
			if(ContainsKey(key))
			{
				throw new System.ArgumentException("An item with the same key has already been added.");
			}

			this[key] = value;
		}

		public sealed override void Add(KeyValuePair<AttributeValue, AlignX> item)
		{
			Add(item.Key, item.Value);
		}

		public sealed override Boolean Contains(KeyValuePair<AttributeValue, AlignX> item)
		{
			Boolean b = false;
			AlignX value;

			if(TryGetValue(item.Key, out value))
			{
				// A pair counts only if the key exists and its stored value equals the given one;
				// the same key with another value gives false.
				b = value == item.Value;
			}

			return b;
		}

		public sealed override void CopyTo(KeyValuePair<AttributeValue, AlignX>[] array, Int32 arrayIndex)
		{
			if(array == null)
			{
				throw new System.ArgumentNullException("array");
			}

			if(arrayIndex < 0)
			{
				throw new System.ArgumentOutOfRangeException("arrayIndex");
			}

			// Example: with Count 3 and an array of length 5, arrayIndex 2 leaves room for 3 and
			// passes, while arrayIndex 3 leaves 2 and throws.
			if(array.Rank != 1 || (array.Length - arrayIndex) < Count)
			{
				throw new System.ArgumentException("array");
			}

			using(IEnumerator<KeyValuePair<AttributeValue, AlignX>> entries = GetEnumerator())
			{
				int idx = 0;
				while(entries.MoveNext())
				{
					array[idx + arrayIndex] = entries.Current;
					idx++;
				}
			}
		}

		public sealed override IEnumerator<KeyValuePair<AttributeValue, AlignX>> GetEnumerator()
		{
			// Snapshots every pair into a list first, reading each value through the indexer, so
			// changes made while iterating do not affect the enumerator.
			List<KeyValuePair<AttributeValue, AlignX>> list = new List<KeyValuePair<AttributeValue, AlignX>>();

			using(IEnumerator<AttributeValue> ks = Keys.GetEnumerator())
			{
				while(ks.MoveNext())
				{
					AttributeValue k = ks.Current; 
					KeyValuePair<AttributeValue, AlignX> kv = new KeyValuePair<AttributeValue, AlignX>(k, this[k]);
					list.Add(kv);
				}
			}

			return list.GetEnumerator();
		}

		public sealed override Boolean Remove(KeyValuePair<AttributeValue, AlignX> item)
		{
			Boolean b = false;
			AlignX value;

			if(TryGetValue(item.Key, out value))
			{
				// Removes only when the stored value equals item.Value, matching Contains.
				if(value == item.Value)
				{
					AttributeValue key = item.Key;
					b = Remove(key);
				}
			}

			return b;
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
					// Raw native keys are wrapped back into AttributeValue, the inverse of the
					// key.Value unwrapping used elsewhere.
					keys.Add(new Daldatec.Engine.AttributeValue(key));
				}
				return keys;
			}
		}

		public sealed override ICollection<AlignX> Values
		{
			get
			{
				List<AlignX> values = new List<AlignX>();
				foreach (object v in NativeAttributes.Map<object>(rep_).Values)
				{
					// Each value is unboxed as int, so a value stored as anything else throws
					// InvalidCastException.
					values.Add((AlignX)(int)v);
				}
				return values;
			}
		}

		/// <summary>
		/// Reading a missing key throws KeyNotFoundException; writing adds or overwrites.
		/// </summary>
		public sealed override AlignX this[Daldatec.Engine.AttributeValue key]
		{
			get
			{
				AlignX value;
				if (!TryGetValue(key, out value))
				{
					throw new KeyNotFoundException();
				}
				return value;
			}
			// Stores the enum's integer value under the unwrapped key, adding or overwriting.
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

		public sealed override bool TryGetValue(Daldatec.Engine.AttributeValue key, out AlignX value)
		{
			object v;
			bool found = NativeAttributes.Map<object>(rep_).TryGetValue(key.Value, out v);
			// A missing key yields the enum value 0 and false.
			value = found ? (AlignX)(int)v : default(AlignX);
			return found;
		}

		public override Boolean IsReadOnly
		{
			get
			{
				return false;
			}
		}

		// Mapping to mimic the default debug view for dictionaries
		internal sealed class AlignXKeyValueTable_DebugView
		{
			private AlignXKeyValueTable coll_;

			public AlignXKeyValueTable_DebugView(AlignXKeyValueTable coll)
			{
				coll_ = coll;
	        }

			[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)] 
			public KeyValuePair<AttributeValue, AlignX>[] Items
			{
				get
				{
					// The array is sized from Count before CopyTo; RootHidden makes the debugger
					// list the pairs directly instead of under an Items node.
					KeyValuePair<AttributeValue, AlignX>[] arr = new KeyValuePair<AttributeValue, AlignX>[coll_.Count];
					coll_.CopyTo(arr, 0);
					return arr;
				}
			}
		}
	}
}
