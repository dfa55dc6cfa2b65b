/*
 * Implements a Material-typed attribute variable over a native handle in rep_, whose kind_ selects
 * Direct, Indirect or Keyed behaviour. A Direct variable holds a material value. Indirect and
 * Keyed variables carry an Atom key and may have a default value, and only Keyed ones own a
 * key-value table. Each accessor checks kind_ first and throws InvalidOperationException for a
 * kind that lacks the feature, then casts rep_ to the matching native struct or goes through
 * NativeAttributes. Native material pointers become managed objects through Material.create, and
 * the New methods build fresh native variables of each kind.
 */
namespace Daldatec.Internal.Engine
{
	using System;
	using System.Runtime.InteropServices;
	using Daldatec.Engine;
	
	internal sealed class MaterialAttributeVariableImpl: AttributeVariableImpl< Material >
	{
		public MaterialAttributeVariableImpl()
		{
		}
		
		public override Material DefaultValue
		{
			get
			{
				// HasDefaultValue throws for the Direct kind, so a Direct variable fails there
				// with its own message rather than this one.
				if (!HasDefaultValue())
				{
					throw new InvalidOperationException("Default value has not been set.");
				}
				// The stored default is a native pointer, and Material.create wraps it anew on
				// each read.
				object v = NativeAttributes.Get(rep_, "default");
				return (Material)Material.create((IntPtr)v);
			}
			set
			{
				// Only Indirect and Keyed variables keep a default; the material is stored by its
				// native pointer.
				switch (kind_)
				{
					case AttributeVariableKind.Indirect:
					case AttributeVariableKind.Keyed:
						NativeAttributes.Set(rep_, "default", value.NativePointer);
						break;
					default:
						throw new InvalidOperationException("This kind of attribute variable does not have a default value.");
				}
			}
		}

		/// <summary>
		/// Valid only for the Direct kind; the native material pointer is wrapped through
		/// Material.create, which returns null for a zero pointer.
		/// </summary>
		public override Material Value
		{
			get
			{
				if( kind_ != AttributeVariableKind.Direct )
				{
					throw new InvalidOperationException( "This kind of attribute variable does not have a value." );
				}
				IntPtr data;
				unsafe
				{
					// The pointer is read straight from the native struct's value field instead of
					// through NativeAttributes.
					CamValueAttributeVariable* handle = (CamValueAttributeVariable*)rep_.ToPointer();
					data = new IntPtr( handle->@value_.reptr );
				}
				return (Material)Material.create( data );
			}
			set
			{
				if (kind_ != AttributeVariableKind.Direct)
				{
					throw new InvalidOperationException("This kind of attribute variable does not have a value.");
				}
				NativeAttributes.Set(rep_, "value", value.NativePointer);
			}
		}
		
		public override KeyValueTable<Material> Table
		{
			get
			{
				if( kind_ == AttributeVariableKind.Keyed )
				{
					IntPtr data;
					unsafe
					{
						CamKeyedAttributeVariable* handle = (CamKeyedAttributeVariable*)rep_.ToPointer();
						data = new IntPtr( handle->@table_.reptr );
					}
					// The native table was created with the MaterialKeyValueTable class id (see
					// NewKeyed), which is the id that class registers its create callback under.
					return (KeyValueTable<Material>)Factory.CreateInstance( data );
				}
				else
				{
					throw new InvalidOperationException( "This kind of attribute variable does not have a KeyValueTable." );
				}
			}
		}
		
		public override Atom Key
		{
			get
			{
				switch( kind_ )
				{
					case AttributeVariableKind.Indirect:
					{
						unsafe
						{
							// The native key is converted to a managed Atom; the Direct kind falls
							// through to the throw below.
							return Converter.ToDotnet( ( (CamIndirectAttributeVariable*)( rep_.ToPointer() ) )->key() ); 
						}
					}
					
					case AttributeVariableKind.Keyed:
					{
						unsafe
						{
							return Converter.ToDotnet( ( (CamKeyedAttributeVariable*)( rep_.ToPointer() ) )->key() ); 
						}
					}
				}
				throw new InvalidOperationException( "This kind of attribute variable does not have a key." );
			}
			set
			{
				switch( kind_ )
				{
					case AttributeVariableKind.Indirect:
					{
						unsafe
						{
							( (CamIndirectAttributeVariable*)( rep_.ToPointer() ) )->key( Converter.ToEngine( value ) );
						}
						break;
					}
					
					case AttributeVariableKind.Keyed:
					{
						unsafe
						{
							( (CamKeyedAttributeVariable*)( rep_.ToPointer() ) )->key( Converter.ToEngine( value ) );
						}
						break;
					}
					
					default:
					{
						throw new InvalidOperationException( "This kind of attribute variable does not have a key." );
					}
				}
			}
		}
		
		public sealed override void ClearDefaultValue()
		{
			// Clearing is offered only where a default can exist; the Direct kind throws.
			switch( kind_ )
			{
				case AttributeVariableKind.Indirect:
				{
					unsafe
					{
						( (CamIndirectAttributeVariable*)( rep_.ToPointer() ) )->clearDefaultValue();
					}
					break;
				}
				
				case AttributeVariableKind.Keyed:
				{
					unsafe
					{
						( (CamKeyedAttributeVariable*)( rep_.ToPointer() ) )->clearDefaultValue();
					}
					break;
				}
				
				default:
				{
					throw new InvalidOperationException( "This kind of attribute variable does not have a default value." );
				}
			}
		}
		
		[return:MarshalAs(UnmanagedType.U1)]
		public sealed override bool HasDefaultValue()
		{
			switch( kind_ )
			{
				case AttributeVariableKind.Indirect:
				{
					unsafe
					{
						return ( (CamIndirectAttributeVariable*)( rep_.ToPointer() ) )->hasDefaultValue();
					}
				}
				
				case AttributeVariableKind.Keyed:
				{
					unsafe
					{
						return ( (CamKeyedAttributeVariable*)( rep_.ToPointer() ) )->hasDefaultValue();
					}
				}
			}
			throw new InvalidOperationException( "This kind of attribute variable does not have a default value." );
		}
		
		public sealed override int GetTableSize()
		{
			if( kind_ != AttributeVariableKind.Keyed )
			{
				throw new InvalidOperationException( "This kind of attribute variable does not have a KeyValueTable." );
			}
			unsafe
			{
				// The size is read from the native table without building a managed wrapper.
				return ( ( (CamKeyedAttributeVariable*)( rep_.ToPointer() ) )->table_.ptr() )->size();
			}
		}

		/// <summary>
		/// Each New method returns a pointer to a freshly built native variable and takes any
		/// material by its native pointer.
		/// </summary>
		public override unsafe IntPtr NewDirect(Material value)
		{
			return NativeAttributes.NewDirect(Module1.kvm(), value.NativePointer);
		}

		public override unsafe IntPtr NewIndirect(Daldatec.Engine.Atom key)
		{
			return NativeAttributes.NewIndirect(Module1.kvl(), Converter.ToEngine(key));
		}

		public override unsafe IntPtr NewIndirect(Daldatec.Engine.Atom key, Material defaultValue)
		{
			return NativeAttributes.NewIndirect(Module1.kvl(), Converter.ToEngine(key), defaultValue.NativePointer);
		}

		public override unsafe IntPtr NewKeyed(Daldatec.Engine.Atom key)
		{
			// The MaterialKeyValueTable class id tells the native side which kind of table the
			// keyed variable gets.
			return NativeAttributes.NewKeyed(Module1.kvk(), Converter.ToEngine(key), CamMaterialKeyValueTable.CamMaterialKeyValueTableClassId());
		}

		public override unsafe IntPtr NewKeyed(Daldatec.Engine.Atom key, Material defaultValue)
		{
			return NativeAttributes.NewKeyed(Module1.kvk(), Converter.ToEngine(key), CamMaterialKeyValueTable.CamMaterialKeyValueTableClassId(), defaultValue.NativePointer);
		}

		/// <summary>
		/// A direct variable gives its value; an indirect or keyed one resolves its key in the
		/// attributes and falls back to its default value.
		/// </summary>
		public override bool TryGetValue(Daldatec.Engine.AttributeSet attributes, out Material value)
		{
			object v;
			// A hit whose stored pointer is zero still returns true with a null value; a miss
			// returns false with null.
			bool found = NativeAttributes.TryGetValue(rep_, attributes.NativePointer, NativeAttributes.AsObject, out v);
			value = found ? (Material)Material.create((IntPtr)v) : null;
			return found;
		}
	}
}
