/*
 * Wraps one native attribute variable that holds a PickingSupport value, reached through the
 * pointer rep_. The variable takes one of the forms selected by kind_: a direct variable stores a
 * value, an indirect variable stores a key and an optional default, and a keyed variable adds a
 * key-value table to those. Reads use typed native accessors cast from rep_, while writes of the
 * value and the default go through NativeAttributes.Set by field name. Every property and
 * default-value member checks kind_ and throws InvalidOperationException for a form it does not
 * support. The New* methods build the native object for each form and return its pointer.
 */
using System;

using Daldatec.Engine;

namespace Daldatec.Internal.Engine
{
	internal sealed class PickingSupportAttributeVariableImpl : AttributeVariableImpl<PickingSupport>
	{
		public PickingSupportAttributeVariableImpl()
		{
		}

		public override PickingSupport DefaultValue
		{
			get
			{
				unsafe
				{
					// HasDefaultValue runs before the switch, so a direct variable gets
					// HasDefaultValue's exception. An indirect or keyed variable without a default
					// gets the "not been set" message instead of a value.
					if (!(HasDefaultValue()))
					{
						throw new InvalidOperationException("Default value has not been set.");
					}
					PickingSupport retValue;
					switch (kind_)
					{
					case AttributeVariableKind.Indirect:
						// The native getter's integer result is cast straight to PickingSupport.
						retValue = (PickingSupport)(CAttributes.PickingSupportIndirectableAttributeVariable_getValue(((CAttributes.PickingSupportIndirectableAttributeVariable*)rep_.ToPointer())));
						break;
					case AttributeVariableKind.Keyed:
						retValue = (PickingSupport)(CAttributes.PickingSupportKeyedAttributeVariable_getValue(((CAttributes.PickingSupportKeyedAttributeVariable*)rep_.ToPointer())));
						break;
					default:
						throw new InvalidOperationException("This kind of attribute variable does not have a default value.");
					}
					return retValue;
				}
			}
			set
			{
				switch (kind_)
				{
					// Indirect and keyed variables share one path. The default is written by field
					// name as an int, so the enum's underlying number is what is stored.
					case AttributeVariableKind.Indirect:
					case AttributeVariableKind.Keyed:
						NativeAttributes.Set(rep_, "default", (int)value);
						break;
					default:
						throw new InvalidOperationException("This kind of attribute variable does not have a default value.");
				}
			}
		}

		public override PickingSupport Value
		{
			get
			{
				unsafe
				{
					if (kind_ != AttributeVariableKind.Direct)
					{
						throw new InvalidOperationException("This kind of attribute variable does not have a value.");
					}
					// The extracted pointer is read as an int, so the direct value is taken as the
					// enum's underlying number.
					return (PickingSupport)(*(int*)CAttributes.__extract_from_PickingSupportDirectAttributeVariable(((CAttributes.PickingSupportDirectAttributeVariable*)rep_.ToPointer())));
				}
			}
			set
			{
				if (kind_ != AttributeVariableKind.Direct)
				{
					throw new InvalidOperationException("This kind of attribute variable does not have a value.");
				}
				// Unlike the getter, this write uses the field name "value" through
				// NativeAttributes rather than a typed accessor.
				NativeAttributes.Set(rep_, "value", (int)value);
			}
		}

		public override KeyValueTable<PickingSupport> Table
		{
			get
			{
				unsafe
				{
					if (kind_ == AttributeVariableKind.Keyed)
					{
						// Each read builds a new wrapper with Factory.CreateInstance over the
						// table inside the keyed variable's value map. This depends on
						// PickingSupportKeyValueTable having registered its create callback under
						// that table's type id.
						return (KeyValueTable<PickingSupport>)(Factory.CreateInstance(new IntPtr(CAttributes.PickingSupportKeyedAttributeVariable_m_valueMap_get(((CAttributes.PickingSupportKeyedAttributeVariable*)rep_.ToPointer()))->_m_table)));
					}
					throw new InvalidOperationException("This kind of attribute variable does not have a KeyValueTable.");
				}
			}
		}

		public override Atom Key
		{
			get
			{
				unsafe
				{
					switch (kind_)
					{
					case AttributeVariableKind.Indirect:
						return Converter.ToDotnet(CAttributes.PickingSupportIndirectableAttributeVariable_getKey(((CAttributes.PickingSupportIndirectableAttributeVariable*)rep_.ToPointer())));
					case AttributeVariableKind.Keyed:
						return Converter.ToDotnet(CAttributes.PickingSupportKeyedAttributeVariable_getKey(((CAttributes.PickingSupportKeyedAttributeVariable*)rep_.ToPointer())));
					default:
						throw new InvalidOperationException("This kind of attribute variable does not have a key.");
					}
				}
			}
			set
			{
				unsafe
				{
					switch (kind_)
					{
					case AttributeVariableKind.Indirect:
						CAttributes.PickingSupportIndirectableAttributeVariable_setKey(((CAttributes.PickingSupportIndirectableAttributeVariable*)rep_.ToPointer()), Converter.ToEngine(value));
						break;
					case AttributeVariableKind.Keyed:
						CAttributes.PickingSupportKeyedAttributeVariable_setKey(((CAttributes.PickingSupportKeyedAttributeVariable*)rep_.ToPointer()), Converter.ToEngine(value));
						break;
					default:
						throw new InvalidOperationException("This kind of attribute variable does not have a key.");
					}
				}
			}
		}

		public override sealed void ClearDefaultValue()
		{
			unsafe
			{
				// A direct variable, or any other kind, throws here instead of clearing.
				switch (kind_)
				{
				case AttributeVariableKind.Indirect:
					CAttributes.PickingSupportIndirectableAttributeVariable_clearDefaultValue(((CAttributes.PickingSupportIndirectableAttributeVariable*)rep_.ToPointer()));
					break;
				case AttributeVariableKind.Keyed:
					CAttributes.PickingSupportKeyedAttributeVariable_clearDefaultValue(((CAttributes.PickingSupportKeyedAttributeVariable*)rep_.ToPointer()));
					break;
				default:
					throw new InvalidOperationException("This kind of attribute variable does not have a default value.");
				}
			}
		}

		/// <summary>
		/// The DefaultValue getter uses this method as its guard. A direct variable throws here
		/// rather than answering false.
		/// </summary>
		public override sealed bool HasDefaultValue()
		{
			unsafe
			{
				switch (kind_)
				{
				case AttributeVariableKind.Indirect:
					return CAttributes.PickingSupportIndirectableAttributeVariable_hasDefaultValue(((CAttributes.PickingSupportIndirectableAttributeVariable*)rep_.ToPointer()));
				case AttributeVariableKind.Keyed:
					return CAttributes.PickingSupportKeyedAttributeVariable_hasDefaultValue(((CAttributes.PickingSupportKeyedAttributeVariable*)rep_.ToPointer()));
				default:
					throw new InvalidOperationException("This kind of attribute variable does not have a default value.");
				}
			}
		}

		public override sealed int GetTableSize()
		{
			unsafe
			{
				if (kind_ == AttributeVariableKind.Keyed)
				{
					// Counts the entries by following the value map to its table and calling the
					// native size function, then narrows the result to int. Unlike Table, it
					// creates no wrapper.
					return (int)(CAttributes.PickingSupportKeyValueTable_size(CAttributes.PickingSupportKeyedAttributeVariable_m_valueMap_get(((CAttributes.PickingSupportKeyedAttributeVariable*)rep_.ToPointer()))->_m_table));
				}
				throw new InvalidOperationException("This kind of attribute variable does not have a KeyValueTable.");
			}
		}

		/// <summary>
		/// Each New* method passes the result of a Module1 call to NativeAttributes, along with the
		/// enum converted to int. It returns the pointer of the new native variable.
		/// </summary>
		public override unsafe IntPtr NewDirect(PickingSupport value)
		{
			return NativeAttributes.NewDirect(Module1.kwb(), (int)value);
		}

		public override unsafe IntPtr NewIndirect(Daldatec.Engine.Atom key)
		{
			return NativeAttributes.NewIndirect(Module1.kwa(), Converter.ToEngine(key));
		}

		public override unsafe IntPtr NewIndirect(Daldatec.Engine.Atom key, PickingSupport defaultValue)
		{
			return NativeAttributes.NewIndirect(Module1.kwa(), Converter.ToEngine(key), (int)defaultValue);
		}

		/// <summary>
		/// Keyed variables also receive the type id of PickingSupportKeyValueTable. This is the
		/// same id under which that class registers create, which lets Table wrap the new table
		/// later.
		/// </summary>
		public override unsafe IntPtr NewKeyed(Daldatec.Engine.Atom key)
		{
			return NativeAttributes.NewKeyed(Module1.kvz(), Converter.ToEngine(key), CAttributes.PickingSupportKeyValueTable_typeId());
		}

		public override unsafe IntPtr NewKeyed(Daldatec.Engine.Atom key, PickingSupport defaultValue)
		{
			return NativeAttributes.NewKeyed(Module1.kvz(), Converter.ToEngine(key), CAttributes.PickingSupportKeyValueTable_typeId(), (int)defaultValue);
		}

		/// <summary>
		/// A direct variable gives its value; an indirect or keyed one resolves its key in the
		/// attributes and falls back to its default value.
		/// </summary>
		public override bool TryGetValue(Daldatec.Engine.AttributeSet attributes, out PickingSupport value)
		{
			object v;
			// NativeAttributes resolves the variable against the attribute set's native pointer
			// with the AsEnum option. The boxed result must hold an int, because unboxing it to
			// int fails for any other boxed type.
			bool found = NativeAttributes.TryGetValue(rep_, attributes.NativePointer, NativeAttributes.AsEnum, out v);
			// On a miss, value is default(PickingSupport), which is the enum's zero value, and
			// false is returned.
			value = found ? (PickingSupport)(int)v : default(PickingSupport);
			return found;
		}
	}
}
