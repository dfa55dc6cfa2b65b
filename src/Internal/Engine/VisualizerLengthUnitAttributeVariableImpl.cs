/*
 * Wraps one native attribute variable that holds a VisualizerLengthUnit value, reached through the
 * pointer rep_. Its form is selected by kind_: a direct variable stores a value, an indirect
 * variable stores a key and an optional default, and a keyed variable adds a key-value table.
 * Reads call typed native accessors on rep_, while writes of the value and the default go through
 * NativeAttributes.Set by field name. Each property and default-value member checks kind_ first
 * and throws InvalidOperationException for an unsupported form. The New* methods create the native
 * object for each form and return its pointer.
 */
using System;

using Daldatec.Engine;

namespace Daldatec.Internal.Engine
{
	internal sealed class VisualizerLengthUnitAttributeVariableImpl : AttributeVariableImpl<VisualizerLengthUnit>
	{
		public VisualizerLengthUnitAttributeVariableImpl()
		{
		}

		public override VisualizerLengthUnit DefaultValue
		{
			get
			{
				unsafe
				{
					// HasDefaultValue is checked before the switch, so a direct variable fails
					// inside HasDefaultValue. An indirect or keyed variable without a default
					// fails here with the "not been set" message.
					if (!(HasDefaultValue()))
					{
						throw new InvalidOperationException("Default value has not been set.");
					}
					VisualizerLengthUnit retValue;
					switch (kind_)
					{
					case AttributeVariableKind.Indirect:
						// The stored default comes back from the native getter as an integer and
						// is cast directly to VisualizerLengthUnit.
						retValue = (VisualizerLengthUnit)(CAttributes.VisualizerLengthUnitIndirectableAttributeVariable_getValue(((CAttributes.VisualizerLengthUnitIndirectableAttributeVariable*)rep_.ToPointer())));
						break;
					case AttributeVariableKind.Keyed:
						retValue = (VisualizerLengthUnit)(CAttributes.VisualizerLengthUnitKeyedAttributeVariable_getValue(((CAttributes.VisualizerLengthUnitKeyedAttributeVariable*)rep_.ToPointer())));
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
					// Both kinds that carry a default take this path. The enum is written as its
					// int under the field name "default".
					case AttributeVariableKind.Indirect:
					case AttributeVariableKind.Keyed:
						NativeAttributes.Set(rep_, "default", (int)value);
						break;
					default:
						throw new InvalidOperationException("This kind of attribute variable does not have a default value.");
				}
			}
		}

		public override VisualizerLengthUnit Value
		{
			get
			{
				unsafe
				{
					if (kind_ != AttributeVariableKind.Direct)
					{
						throw new InvalidOperationException("This kind of attribute variable does not have a value.");
					}
					// The extracted pointer is dereferenced as an int, which is the enum's
					// underlying number.
					return (VisualizerLengthUnit)(*(int*)CAttributes.__extract_from_VisualizerLengthUnitDirectAttributeVariable(((CAttributes.VisualizerLengthUnitDirectAttributeVariable*)rep_.ToPointer())));
				}
			}
			set
			{
				if (kind_ != AttributeVariableKind.Direct)
				{
					throw new InvalidOperationException("This kind of attribute variable does not have a value.");
				}
				// The write goes by field name through NativeAttributes, not through the typed
				// accessor that the getter uses.
				NativeAttributes.Set(rep_, "value", (int)value);
			}
		}

		public override KeyValueTable<VisualizerLengthUnit> Table
		{
			get
			{
				unsafe
				{
					if (kind_ == AttributeVariableKind.Keyed)
					{
						// Every read creates a fresh wrapper through Factory.CreateInstance around
						// the table in the keyed variable's value map. This works only after
						// VisualizerLengthUnitKeyValueTable has registered create under that
						// table's type id.
						return (KeyValueTable<VisualizerLengthUnit>)(Factory.CreateInstance(new IntPtr(CAttributes.VisualizerLengthUnitKeyedAttributeVariable_m_valueMap_get(((CAttributes.VisualizerLengthUnitKeyedAttributeVariable*)rep_.ToPointer()))->_m_table)));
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
						return Converter.ToDotnet(CAttributes.VisualizerLengthUnitIndirectableAttributeVariable_getKey(((CAttributes.VisualizerLengthUnitIndirectableAttributeVariable*)rep_.ToPointer())));
					case AttributeVariableKind.Keyed:
						return Converter.ToDotnet(CAttributes.VisualizerLengthUnitKeyedAttributeVariable_getKey(((CAttributes.VisualizerLengthUnitKeyedAttributeVariable*)rep_.ToPointer())));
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
						CAttributes.VisualizerLengthUnitIndirectableAttributeVariable_setKey(((CAttributes.VisualizerLengthUnitIndirectableAttributeVariable*)rep_.ToPointer()), Converter.ToEngine(value));
						break;
					case AttributeVariableKind.Keyed:
						CAttributes.VisualizerLengthUnitKeyedAttributeVariable_setKey(((CAttributes.VisualizerLengthUnitKeyedAttributeVariable*)rep_.ToPointer()), Converter.ToEngine(value));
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
				// Only indirect and keyed variables have a default to clear; every other kind
				// throws.
				switch (kind_)
				{
				case AttributeVariableKind.Indirect:
					CAttributes.VisualizerLengthUnitIndirectableAttributeVariable_clearDefaultValue(((CAttributes.VisualizerLengthUnitIndirectableAttributeVariable*)rep_.ToPointer()));
					break;
				case AttributeVariableKind.Keyed:
					CAttributes.VisualizerLengthUnitKeyedAttributeVariable_clearDefaultValue(((CAttributes.VisualizerLengthUnitKeyedAttributeVariable*)rep_.ToPointer()));
					break;
				default:
					throw new InvalidOperationException("This kind of attribute variable does not have a default value.");
				}
			}
		}

		/// <summary>
		/// The DefaultValue getter calls this first. A direct variable throws here instead of
		/// getting false.
		/// </summary>
		public override sealed bool HasDefaultValue()
		{
			unsafe
			{
				switch (kind_)
				{
				case AttributeVariableKind.Indirect:
					return CAttributes.VisualizerLengthUnitIndirectableAttributeVariable_hasDefaultValue(((CAttributes.VisualizerLengthUnitIndirectableAttributeVariable*)rep_.ToPointer()));
				case AttributeVariableKind.Keyed:
					return CAttributes.VisualizerLengthUnitKeyedAttributeVariable_hasDefaultValue(((CAttributes.VisualizerLengthUnitKeyedAttributeVariable*)rep_.ToPointer()));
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
					// Reaches the table through the value map and asks the native size function,
					// then narrows the count to int without building a wrapper the way Table does.
					return (int)(CAttributes.VisualizerLengthUnitKeyValueTable_size(CAttributes.VisualizerLengthUnitKeyedAttributeVariable_m_valueMap_get(((CAttributes.VisualizerLengthUnitKeyedAttributeVariable*)rep_.ToPointer()))->_m_table));
				}
				throw new InvalidOperationException("This kind of attribute variable does not have a KeyValueTable.");
			}
		}

		/// <summary>
		/// The result of a Module1 call is passed to NativeAttributes together with the enum as an
		/// int, and the pointer of the new native variable is returned.
		/// </summary>
		public override unsafe IntPtr NewDirect(VisualizerLengthUnit value)
		{
			return NativeAttributes.NewDirect(Module1.kwe(), (int)value);
		}

		public override unsafe IntPtr NewIndirect(Daldatec.Engine.Atom key)
		{
			return NativeAttributes.NewIndirect(Module1.kwd(), Converter.ToEngine(key));
		}

		/// <summary>
		/// This overload also gives the indirect variable a default, stored as the enum's int.
		/// </summary>
		public override unsafe IntPtr NewIndirect(Daldatec.Engine.Atom key, VisualizerLengthUnit defaultValue)
		{
			return NativeAttributes.NewIndirect(Module1.kwd(), Converter.ToEngine(key), (int)defaultValue);
		}

		public override unsafe IntPtr NewKeyed(Daldatec.Engine.Atom key)
		{
			// The type id passed here is the one VisualizerLengthUnitKeyValueTable registers its
			// create callback under, which lets Table wrap this table later.
			return NativeAttributes.NewKeyed(Module1.kwc(), Converter.ToEngine(key), CAttributes.VisualizerLengthUnitKeyValueTable_typeId());
		}

		public override unsafe IntPtr NewKeyed(Daldatec.Engine.Atom key, VisualizerLengthUnit defaultValue)
		{
			return NativeAttributes.NewKeyed(Module1.kwc(), Converter.ToEngine(key), CAttributes.VisualizerLengthUnitKeyValueTable_typeId(), (int)defaultValue);
		}

		/// <summary>
		/// A direct variable gives its value; an indirect or keyed one resolves its key in the
		/// attributes and falls back to its default value.
		/// </summary>
		public override bool TryGetValue(Daldatec.Engine.AttributeSet attributes, out VisualizerLengthUnit value)
		{
			object v;
			// NativeAttributes resolves the variable against the attribute set's native pointer
			// with the AsEnum option. The boxed result has to be an int, since unboxing to int
			// fails for any other boxed type.
			bool found = NativeAttributes.TryGetValue(rep_, attributes.NativePointer, NativeAttributes.AsEnum, out v);
			// When nothing is found, value is default(VisualizerLengthUnit), the enum's zero
			// value, and false is returned.
			value = found ? (VisualizerLengthUnit)(int)v : default(VisualizerLengthUnit);
			return found;
		}
	}
}
