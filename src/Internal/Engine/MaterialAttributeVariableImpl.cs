namespace Daldatec.Internal.Engine
{
	using System;
	using System.Runtime.InteropServices;
	using Daldatec.Engine;
	
	/// <summary>
	/// Attribute variable holding a Material; which members are usable depends on kind_, and any
	/// other kind throws InvalidOperationException.
	/// </summary>
	internal sealed class MaterialAttributeVariableImpl: AttributeVariableImpl< Material >
	{
		public MaterialAttributeVariableImpl()
		{
		}
		
		/// <summary>
		/// Valid only for the Value kind; the native material pointer is wrapped through
		/// Material.create, which returns null for a zero pointer.
		/// </summary>
		public override Material Value
		{
			get
			{
				if( kind_ != AttributeVariableKind.Value )
				{
					throw new InvalidOperationException( "This kind of attribute variable does not have a value." );
				}
				IntPtr data;
				unsafe
				{
					CamValueAttributeVariable* handle = (CamValueAttributeVariable*)rep_.ToPointer();
					data = new IntPtr( handle->@value_.reptr );
				}
				return Material.create( data );
			}
		}
		
		/// <summary>
		/// Valid only for the Keyed kind; the factory picks the wrapper from the native class id,
		/// and the cast assumes it is a Material table.
		/// </summary>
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
					return (KeyValueTable<Material>)Factory.CreateInstance( data );
				}
				else
				{
					throw new InvalidOperationException( "This kind of attribute variable does not have a KeyValueTable." );
				}
			}
		}
		
		/// <summary>
		/// Indirect and Keyed variables both carry a key, but in different native layouts, so each
		/// kind needs its own pointer cast.
		/// </summary>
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
		
		/// <summary>
		/// Reads the size straight from the native table, so no managed table wrapper is built.
		/// </summary>
		public sealed override int GetTableSize()
		{
			if( kind_ != AttributeVariableKind.Keyed )
			{
				throw new InvalidOperationException( "This kind of attribute variable does not have a KeyValueTable." );
			}
			unsafe
			{
				return ( ( (CamKeyedAttributeVariable*)( rep_.ToPointer() ) )->table_.ptr() )->size();
			}
		}
	}
}
