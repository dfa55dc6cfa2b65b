/*
 * Exposes a native key-value table of Material objects, keyed by AttributeValue, as a managed
 * KeyValueTable<Material>. Values are stored as native material pointers and wrapped again through
 * Material.create whenever they are read, so Values, the indexer and TryGetValue hand back new
 * Material objects. Keys, Values and GetEnumerator copy the native map into managed lists that
 * later table changes don't alter. Add checks its value and refuses duplicate keys before writing
 * through the indexer, and the pair-based Contains and Remove compare stored materials by
 * reference.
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
	[DebuggerTypeProxy( typeof(MaterialKeyValueTable.MaterialKeyValueTable_DebugView))]
	[EngineAttribute()]
	public sealed class MaterialKeyValueTable : KeyValueTable<Material>
	{
		private IntPtr rep_;
		
		static MaterialKeyValueTable()
		{
			unsafe
			{
				// Registers create under the native class id that MaterialAttributeVariableImpl
				// passes when it builds keyed variables.
				IntPtr classId = new IntPtr( CamMaterialKeyValueTable.CamMaterialKeyValueTableClassId() );
				Factory.RegisterCreateInstanceCallback( classId, new CreateInstanceCallback( create ) );
			}
		}
		
		private static void init_Class()
		{
			unsafe
			{
				IntPtr classId = new IntPtr( CamMaterialKeyValueTable.CamMaterialKeyValueTableClassId() );
				Factory.RegisterCreateInstanceCallback( classId, new CreateInstanceCallback( create ) );
			}
		}
		
		internal static unsafe EngineObject create(IntPtr ptr)
		{
			// No zero-pointer check is made here: any pointer gets a wrapper, and its address is
			// given to the base through init and stored in rep_.
			MaterialKeyValueTable t = new MaterialKeyValueTable( EngineObject.EngineObjectConstructor.Init );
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
		protected MaterialKeyValueTable(EngineObject.EngineObjectConstructor c) : base( c )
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
		public sealed override void AddRange(KeyValueTable<Material> items)
		{
			if ( (object) items == null )
				throw new ArgumentNullException( "items" );
			// Each pair goes through Add, so a null or disposed material or a repeated key stops
			// the loop with an exception; earlier pairs stay added.
			using ( IEnumerator<KeyValuePair<AttributeValue, Material>> enumerator = items.GetEnumerator() )
			{
				while (enumerator.MoveNext())
				{
					KeyValuePair<AttributeValue, Material> item = (KeyValuePair<AttributeValue, Material>) enumerator.Current;
					Add( item );
				}
			}
		}
		
		/// <summary>
		/// Add a range of values to the table.
		/// </summary>
		/// <param name="items">The items.</param>
		public sealed override void AddRange(IEnumerable<KeyValuePair<AttributeValue, Material> > items)
		{
			if ( items == null )
				throw new ArgumentNullException( "items" );
			using ( IEnumerator<KeyValuePair<AttributeValue, Material> > enumerator = items.GetEnumerator() )
			{
				while (enumerator.MoveNext())
				{
					KeyValuePair<AttributeValue, Material> item = (KeyValuePair<AttributeValue, Material>) enumerator.Current;
					Add( item );
				}
			}
		}
		
		public sealed override void Add(AttributeValue key, Material value)
		{
			// The checks run in order: null value, then disposed value, then duplicate key. The
			// indexer setter performs none of them.
			if ( (object) value == null )
				throw new ArgumentNullException( "value" );
			if( value.IsDisposed )
			{
				throw new ArgumentException( "Cannot access disposed Material argument.", "value" );
			}
			if ( ContainsKey( key ) )
				throw new ArgumentException( "An item with the same key has already been added." );
			this[ key ] = value;
		}
		
		public sealed override void Add(KeyValuePair<AttributeValue, Material> item)
		{
			AttributeValue key = item.Key;
			this.Add( key, item.Value );
		}
		
		[return:MarshalAs(UnmanagedType.U1)]
		public sealed override bool Contains(KeyValuePair<AttributeValue, Material> item)
		{
			bool result = false;
			Material value;
			AttributeValue key = item.Key;
			// Equality here is reference identity between the material read back and item.Value.
			if ( TryGetValue( key, out value ) )
				result = object.ReferenceEquals( value, item.Value );
			return result;
		}
		
		public sealed override void CopyTo(KeyValuePair<AttributeValue, Material>[] array, int arrayIndex)
		{
			if( array == null )
				throw new ArgumentNullException( "array" );
			if( arrayIndex < 0 )
				throw new ArgumentOutOfRangeException( "arrayIndex" );
			// There must be room for all entries from arrayIndex on. With Count 2 and a length-4
			// array, arrayIndex 2 fits (4 - 2 = 2) and fills slots 2 and 3, while arrayIndex 3
			// throws ArgumentException.
			if( array.Rank == 1 && array.Length - arrayIndex >= this.Count)
			{
				int i = 0;
				using ( IEnumerator<KeyValuePair<AttributeValue, Material> > enumerator = GetEnumerator() )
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
		
		public sealed override IEnumerator<KeyValuePair<AttributeValue, Material> > GetEnumerator()
		{
			// The full list is built before returning, with every value read through the indexer,
			// so the enumerator walks a snapshot.
			List<KeyValuePair<AttributeValue, Material>> list = new List<KeyValuePair<AttributeValue, Material>>();
			using ( IEnumerator<AttributeValue> enumerator = Keys.GetEnumerator() )
			{
				while (enumerator.MoveNext())
				{
					AttributeValue key = (AttributeValue) enumerator.Current;
					KeyValuePair<AttributeValue, Material> pair = new KeyValuePair<AttributeValue, Material>( key, this[ key ] );
					list.Add( pair );
				}
			}
			return list.GetEnumerator();
		}
		
		[return:MarshalAs(UnmanagedType.U1)]
		public sealed override bool Remove(KeyValuePair<AttributeValue, Material> item)
		{
			bool result = false;
			Material value;
			var key = item.Key;
			if ( TryGetValue( key, out value ) )
			{
				// Removal happens only when the stored material is the same reference as
				// item.Value. Otherwise false is returned and the table is left as it was.
				if ( object.ReferenceEquals( value, item.Value ) )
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

		public sealed override ICollection<Material> Values
		{
			get
			{
				List<Material> values = new List<Material>();
				foreach (object v in NativeAttributes.Map<object>(rep_).Values)
				{
					// Each stored pointer becomes a new Material through create.
					values.Add((Material)Material.create((IntPtr)v));
				}
				return values;
			}
		}

		/// <summary>
		/// Reading a missing key throws KeyNotFoundException; writing adds or overwrites.
		/// </summary>
		public sealed override Material this[Daldatec.Engine.AttributeValue key]
		{
			get
			{
				Material value;
				if (!TryGetValue(key, out value))
				{
					throw new KeyNotFoundException();
				}
				return value;
			}
			// Stores the key's raw Value and the material's native pointer, not the managed
			// wrapper.
			set { NativeAttributes.TableSet(rep_, key.Value, value.NativePointer); }
		}

		public sealed override void Clear()
		{
			NativeAttributes.TableClear(rep_);
		}

		public sealed override bool ContainsKey(Daldatec.Engine.AttributeValue key)
		{
			// The raw key Value is used here, as in the setter and Remove, so lookups match what
			// was stored.
			return NativeAttributes.Map<object>(rep_).ContainsKey(key.Value);
		}

		public sealed override bool Remove(Daldatec.Engine.AttributeValue key)
		{
			return NativeAttributes.TableRemove(rep_, key.Value);
		}

		public sealed override bool TryGetValue(Daldatec.Engine.AttributeValue key, out Material value)
		{
			object v;
			bool found = NativeAttributes.Map<object>(rep_).TryGetValue(key.Value, out v);
			// A missing key yields null with false; a hit wraps the stored pointer through
			// Material.create.
			value = found ? (Material)Material.create((IntPtr)v) : null;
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
		
		internal sealed class MaterialKeyValueTable_DebugView
		{
			private MaterialKeyValueTable coll_;
			public MaterialKeyValueTable_DebugView(MaterialKeyValueTable coll)
			{
				coll_ = coll;
			}

			[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
			public KeyValuePair<AttributeValue, Material>[] Items
			{
				get
				{
					// Sizing the array from Count lets CopyTo's room check pass at index 0.
					var items = new KeyValuePair<AttributeValue, Material>[ coll_.Count ];
					coll_.CopyTo( items, 0 );
					return items;
				}
			}
		}
	}
}
