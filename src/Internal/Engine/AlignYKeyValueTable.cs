/*
 * Exposes a native key-value table of AlignY values, keyed by AttributeValue, as a managed
 * KeyValueTable. Reads and writes go through NativeAttributes on rep_, and each value is stored as
 * its int and cast back to AlignY when read. Keys, Values and GetEnumerator build fresh managed
 * lists from the native map, so they are snapshots that later changes don't alter. Add, Contains,
 * pair Remove and the indexer getter are built on ContainsKey, TryGetValue and the indexer setter,
 * and the debugger view relies on Count and CopyTo.
 */
namespace Daldatec.Internal.Engine
{
	using Daldatec.Engine;
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Diagnostics;
	using System.Runtime.InteropServices;
	
	[DebuggerDisplay("Count = {Count}")]
	[DebuggerTypeProxy( typeof(AlignYKeyValueTable.AlignYKeyValueTable_DebugView))]
	[EngineAttribute()]
	public sealed class AlignYKeyValueTable : KeyValueTable<AlignY>
	{
		private IntPtr rep_;
		
		static AlignYKeyValueTable()
		{
			unsafe
			{
				IntPtr classId = new IntPtr( CamAlignYKeyValueTable.CamAlignYKeyValueTableClassId() );
				Factory.RegisterCreateInstanceCallback( classId, new CreateInstanceCallback( create ) );
			}
		}
		
		private static void init_Class()
		{
			unsafe
			{
				IntPtr classId = new IntPtr( CamAlignYKeyValueTable.CamAlignYKeyValueTableClassId() );
				Factory.RegisterCreateInstanceCallback( classId, new CreateInstanceCallback( create ) );
			}
		}
		
		internal static unsafe EngineObject create(IntPtr ptr)
		{
			// No zero-pointer check is made here: a wrapper is built for any pointer, and its
			// address goes both to the base table through init and into rep_.
			AlignYKeyValueTable t = new AlignYKeyValueTable( EngineObject.EngineObjectConstructor.Init );
			IntPtr data;
			IntPtr p = new IntPtr( ptr.ToPointer() );
			data = p;
			IntPtr tableData = new IntPtr( data.ToPointer() );
			t.init( tableData );
			t.rep_ = data;
			return t;
		}
		
		/// <summary>
		/// This constructor is called when instance is created from native code.
		/// </summary>
		protected AlignYKeyValueTable(EngineObject.EngineObjectConstructor c) : base( c )
		{
		}
		
		/// <summary>
		/// Called on thread one when creating instance from native code with initialized native object.
		/// </summary>
		protected unsafe void init( IntPtr rep)
		{
			IntPtr tableData = new IntPtr( rep.ToPointer() );
			base.init( tableData );
			rep_ = rep;
		}
		
		/// <summary>
		/// Add a range of values to the table.
		/// </summary>
		/// <param name="items">The items.</param>
		public sealed override void AddRange(KeyValueTable<AlignY> items)
		{
			// Casting to object makes this a reference comparison, so any overloaded == on the
			// table type is bypassed.
			if ( (object) items == null )
				throw new ArgumentNullException( "items" );
			// Each pair goes through Add, so a key already present, or repeated within items,
			// throws ArgumentException; pairs added before the failing one stay in the table.
			using ( IEnumerator<KeyValuePair<AttributeValue, AlignY>> enumerator = items.GetEnumerator() )
			{
				while (enumerator.MoveNext())
				{
					KeyValuePair<AttributeValue, AlignY> item = (KeyValuePair<AttributeValue, AlignY>) enumerator.Current;
					Add( item );
				}
			}
		}
		
		/// <summary>
		/// Add a range of values to the table.
		/// </summary>
		/// <param name="items">The items.</param>
		public sealed override void AddRange(IEnumerable<KeyValuePair<AttributeValue, AlignY> > items)
		{
			if ( items == null )
				throw new ArgumentNullException( "items" );
			using ( IEnumerator<KeyValuePair<AttributeValue, AlignY> > enumerator = items.GetEnumerator() )
			{
				while (enumerator.MoveNext())
				{
					KeyValuePair<AttributeValue, AlignY> item = (KeyValuePair<AttributeValue, AlignY>) enumerator.Current;
					Add( item );
				}
			}
		}
		
		public sealed override void Add(AttributeValue key, AlignY value)
		{
			// Add refuses duplicates, whereas assigning through the indexer overwrites.
			if ( ContainsKey( key ) )
				throw new ArgumentException( "An item with the same key has already been added." );
			this[ key ] = value;
		}
		
		public sealed override void Add(KeyValuePair<AttributeValue, AlignY> item)
		{
			AttributeValue key = item.Key;
			this.Add( key, item.Value );
		}
		
		[return:MarshalAs(UnmanagedType.U1)]
		public sealed override bool Contains(KeyValuePair<AttributeValue, AlignY> item)
		{
			bool result = false;
			AlignY value;
			AttributeValue key = item.Key;
			// A pair matches only when the key exists and its stored value equals item.Value; a
			// missing key gives false.
			if ( TryGetValue( key, out value ) )
				result = value == item.Value;
			return result;
		}
		
		public sealed override void CopyTo(KeyValuePair<AttributeValue, AlignY>[] array, int arrayIndex)
		{
			if( array == null )
				throw new ArgumentNullException( "array" );
			if( arrayIndex < 0 )
				throw new ArgumentOutOfRangeException( "arrayIndex" );
			// There must be room for every entry from arrayIndex on. With Count 3, a length-5
			// array accepts arrayIndex 2 (5 - 2 = 3) and fills slots 2 to 4. arrayIndex 3 leaves
			// only 2 slots and throws ArgumentException, as does a multi-dimensional array.
			if( array.Rank == 1 && array.Length - arrayIndex >= this.Count)
			{
				int i = 0;
				using ( IEnumerator<KeyValuePair<AttributeValue, AlignY> > enumerator = GetEnumerator() )
				{
					while( enumerator.MoveNext() )
					{
						array[ i + arrayIndex ] = enumerator.Current;
						i++;
					}
				}
				return;
			}
			throw new ArgumentException( "array" );
		}
		
		public sealed override IEnumerator<KeyValuePair<AttributeValue, AlignY> > GetEnumerator()
		{
			// Every pair is collected into a list first, each value read through the indexer, so
			// the returned enumerator walks a snapshot.
			List<KeyValuePair<AttributeValue, AlignY>> list = new List<KeyValuePair<AttributeValue, AlignY>>();
			using ( IEnumerator<AttributeValue> enumerator = Keys.GetEnumerator() )
			{
				while (enumerator.MoveNext())
				{
					AttributeValue key = (AttributeValue) enumerator.Current;
					KeyValuePair<AttributeValue, AlignY> pair = new KeyValuePair<AttributeValue, AlignY>( key, this[ key ] );
					list.Add( pair );
				}
			}
			return list.GetEnumerator();
		}
		
		[return:MarshalAs(UnmanagedType.U1)]
		public sealed override bool Remove(KeyValuePair<AttributeValue, AlignY> item)
		{
			bool result = false;
			AlignY value;
			var key = item.Key;
			if ( TryGetValue( key, out value ) )
			{
				// The entry is removed only if its value matches, so a pair with the right key but
				// another value leaves the table unchanged and returns false.
				if ( value == item.Value )
				{
					key = item.Key;
					result = Remove( key );
				}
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
				// Each native key object is wrapped in a new AttributeValue.
				foreach (object key in NativeAttributes.Map<object>(rep_).Keys)
				{
					keys.Add(new Daldatec.Engine.AttributeValue(key));
				}
				return keys;
			}
		}

		public sealed override ICollection<AlignY> Values
		{
			get
			{
				List<AlignY> values = new List<AlignY>();
				foreach (object v in NativeAttributes.Map<object>(rep_).Values)
				{
					// Each value is unboxed as int and cast to AlignY, matching the setter, which
					// stores (int)value. An AlignY with number 2 is stored as 2 and read back as
					// (AlignY)2.
					values.Add((AlignY)(int)v);
				}
				return values;
			}
		}

		/// <summary>
		/// Reading a missing key throws KeyNotFoundException; writing adds or overwrites.
		/// </summary>
		public sealed override AlignY this[Daldatec.Engine.AttributeValue key]
		{
			get
			{
				AlignY value;
				if (!TryGetValue(key, out value))
				{
					throw new KeyNotFoundException();
				}
				return value;
			}
			// Stores key.Value rather than the AttributeValue wrapper, and the enum as its int.
			set { NativeAttributes.TableSet(rep_, key.Value, (int)value); }
		}

		public sealed override void Clear()
		{
			NativeAttributes.TableClear(rep_);
		}

		public sealed override bool ContainsKey(Daldatec.Engine.AttributeValue key)
		{
			// Lookups use the key's raw Value, the same form that the setter and Remove use.
			return NativeAttributes.Map<object>(rep_).ContainsKey(key.Value);
		}

		public sealed override bool Remove(Daldatec.Engine.AttributeValue key)
		{
			return NativeAttributes.TableRemove(rep_, key.Value);
		}

		public sealed override bool TryGetValue(Daldatec.Engine.AttributeValue key, out AlignY value)
		{
			object v;
			bool found = NativeAttributes.Map<object>(rep_).TryGetValue(key.Value, out v);
			// A missing key gives default(AlignY), the enum value with number 0, along with false.
			value = found ? (AlignY)(int)v : default(AlignY);
			return found;
		}

		public override bool IsReadOnly
		{
			[return:MarshalAs(UnmanagedType.U1)]
			get
			{
				return false;
			}
		}
		
		internal sealed class AlignYKeyValueTable_DebugView
		{
			private AlignYKeyValueTable coll_;
			public AlignYKeyValueTable_DebugView(AlignYKeyValueTable coll)
			{
				coll_ = coll;
			}

			[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
			public KeyValuePair<AttributeValue, AlignY>[] Items
			{
				get
				{
					// The array is sized from Count, so CopyTo's room check passes at index 0.
					var items = new KeyValuePair<AttributeValue, AlignY>[ coll_.Count ];
					coll_.CopyTo( items, 0 );
					return items;
				}
			}
		}
	}
}
