/*
 * Binds a native attribute variable holding an AlignY to the AttributeVariableImpl API, branching
 * on kind_: a Direct variable has Value, an Indirect one a Key and optional default, and a Keyed
 * one also a KeyValueTable. Every accessor checks kind_ first and raises InvalidOperationException
 * for an unsupported kind, then reinterprets rep_ as that kind's Interop struct and calls its
 * native function. The New* methods ask NativeAttributes for a new native variable and return its
 * pointer, and TryGetValue evaluates the variable against an AttributeSet. AlignY values travel as
 * integers and are cast back on return.
 */
using System;

using Daldatec.Engine;

namespace Daldatec.Internal.Engine
{
	internal sealed class AlignYAttributeVariableImpl : AttributeVariableImpl<AlignY>
	{
		public AlignYAttributeVariableImpl()
		{
		}

		public override AlignY DefaultValue
		{
			get
			{
				// HasDefaultValue throws for kinds other than Indirect and Keyed, so a Direct
				// variable fails there rather than at the switch default; for the supported kinds
				// an unset default throws here.
				if(!HasDefaultValue())
				{
					throw new System.InvalidOperationException("Default value has not been set.");
				}

	
				switch(kind_)
				{
					case AttributeVariableKind.Indirect:
						unsafe
						{
							// The native getter takes rep_ as a raw pointer and returns the
							// integer form, cast to AlignY.
							return (Daldatec.Engine.AlignY)(Interop.AlignYIndirectAttributeVariable_GetDefaultValue(rep_.ToPointer()));
						}
					case AttributeVariableKind.Keyed:
						unsafe
						{
							return (Daldatec.Engine.AlignY)(Interop.AlignYKeyedAttributeVariable_GetDefaultValue(rep_.ToPointer()));
						}
					default:
						throw new System.InvalidOperationException("This kind of attribute variable does not have a default value.");
				}
			}
			set
			{
				// No existing default is needed; the "default" attribute is written by name
				// through NativeAttributes with the enum as an int.
				switch (kind_)
				{
					case AttributeVariableKind.Indirect:
					case AttributeVariableKind.Keyed:
						NativeAttributes.Set(rep_, "default", (int)value);
						break;
					default:
						throw new InvalidOperationException("This kind of attribute variable does not have a default value.");
				}
			}
		}

		public override AlignY Value
		{
			get
			{
				if(kind_ != AttributeVariableKind.Direct)
				{
					throw new System.InvalidOperationException("This kind of attribute variable does not have a value.");
				}

				unsafe
				{
					// GetValue yields a pointer to the stored value, dereferenced here.
					return (Daldatec.Engine.AlignY)(*(Interop.AlignYDirectAttributeVariable_GetValue(rep_.ToPointer())));
				}
			}
			set
			{
				if (kind_ != AttributeVariableKind.Direct)
				{
					throw new InvalidOperationException("This kind of attribute variable does not have a value.");
				}
				// Written under the name "value" through NativeAttributes, not the Interop path
				// the getter reads.
				NativeAttributes.Set(rep_, "value", (int)value);
			}
		}

		public override KeyValueTable<AlignY> Table
		{
			get
			{
				if(kind_ == AttributeVariableKind.Keyed)
				{
					unsafe
					{
						Interop.AlignYKeyedAttributeVariable* rep = (Interop.AlignYKeyedAttributeVariable*)rep_.ToPointer();

						Interop.AlignYKeyValueTable* tbl = Interop.AlignYKeyedAttributeVariable_GetTable(rep);
						// The wrapper is made from the table's rep_ field rather than the struct
						// address; the cast throws InvalidCastException if Factory returns a
						// different type.
						IntPtr ptr = new IntPtr(tbl->rep_);

						return (KeyValueTable<AlignY>)Factory.CreateInstance(ptr);
					}
				}
				else
				{
					throw new System.InvalidOperationException("This kind of attribute variable does not have a KeyValueTable.");
				}
			}
		}

		public override Atom Key
		{
			get
			{
				switch(kind_)
				{
					case AttributeVariableKind.Indirect:
						unsafe
						{
							Interop.AlignYIndirectAttributeVariable* rep = (Interop.AlignYIndirectAttributeVariable*)rep_.ToPointer();
							return Converter.ToDotnet(Interop.AlignYIndirectAttributeVariable_GetKey(rep));
						}
					case AttributeVariableKind.Keyed:
						unsafe
						{
							Interop.AlignYKeyedAttributeVariable* rep = (Interop.AlignYKeyedAttributeVariable*)rep_.ToPointer();
							return Converter.ToDotnet(Interop.AlignYKeyedAttributeVariable_GetKey(rep));
						}
					default:
						throw new System.InvalidOperationException("This kind of attribute variable does not have a key.");
				}
			}

			set
			{
				switch(kind_)
				{
					case AttributeVariableKind.Indirect:
						unsafe
						{
							Interop.AlignYIndirectAttributeVariable* rep = (Interop.AlignYIndirectAttributeVariable*)rep_.ToPointer();
							Interop.AlignYIndirectAttributeVariable_SetKey(rep, Converter.ToEngine(value));
							// Separate blocks are needed because both rep locals share one switch
							// scope but differ in type; break here exits the switch.
							break;
						}
					case AttributeVariableKind.Keyed:
						unsafe
						{
							Interop.AlignYKeyedAttributeVariable* rep = (Interop.AlignYKeyedAttributeVariable*)rep_.ToPointer();
							Interop.AlignYKeyedAttributeVariable_SetKey(rep, Converter.ToEngine(value));
							break;
						}
					default:
						throw new System.InvalidOperationException("This kind of attribute variable does not have a key.");
				}
			}
		}

		public sealed override void ClearDefaultValue()
		{
			// Only Indirect and Keyed variables hold a default to clear; any other kind throws.
			switch(kind_)
			{
				case AttributeVariableKind.Indirect:
					unsafe
					{
						Interop.AlignYIndirectAttributeVariable* rep = (Interop.AlignYIndirectAttributeVariable*)rep_.ToPointer();
						Interop.AlignYIndirectAttributeVariable_ClearDefaultValue(rep);
						break;
					}
				case AttributeVariableKind.Keyed:
					unsafe
					{
						Interop.AlignYKeyedAttributeVariable* rep = (Interop.AlignYKeyedAttributeVariable*)rep_.ToPointer();
						Interop.AlignYKeyedAttributeVariable_ClearDefaultValue(rep);
						break;
					}
				default:
					throw new System.InvalidOperationException("This kind of attribute variable does not have a default value.");
			}
		}

		public sealed override Boolean HasDefaultValue()
		{
			switch(kind_)
			{
				case AttributeVariableKind.Indirect:
					unsafe
					{
						Interop.AlignYIndirectAttributeVariable* rep = (Interop.AlignYIndirectAttributeVariable*)rep_.ToPointer();
						return Interop.AlignYIndirectAttributeVariable_HasDefaultValue(rep);
					}
				case AttributeVariableKind.Keyed:
					unsafe
					{
						Interop.AlignYKeyedAttributeVariable* rep = (Interop.AlignYKeyedAttributeVariable*)rep_.ToPointer();
						return Interop.AlignYKeyedAttributeVariable_HasDefaultValue(rep);
					}
				default:
					throw new System.InvalidOperationException("This kind of attribute variable does not have a default value.");
			}
		}

		public sealed override Int32 GetTableSize()
		{
			if(kind_ == AttributeVariableKind.Keyed)
			{
				unsafe
				{
					Interop.AlignYKeyedAttributeVariable* rep = (Interop.AlignYKeyedAttributeVariable*)rep_.ToPointer();
					// Counts entries through Interop on the table's rep_ without creating the
					// managed wrapper.
					return Interop.AlignYKeyedAttributeVariable_GetTableSize(Interop.AlignYKeyedAttributeVariable_GetTable(rep)->rep_);
				}
			}
			else
			{
				throw new System.InvalidOperationException("This kind of attribute variable does not have a KeyValueTable.");
			}
		}

		public override unsafe IntPtr NewDirect(AlignY value)
		{
			return NativeAttributes.NewDirect(Module1.kvp(), (int)value);
		}

		public override unsafe IntPtr NewIndirect(Daldatec.Engine.Atom key)
		{
			return NativeAttributes.NewIndirect(Module1.kvo(), Converter.ToEngine(key));
		}

		public override unsafe IntPtr NewIndirect(Daldatec.Engine.Atom key, AlignY defaultValue)
		{
			// Same as the one-argument overload, plus an initial default passed as the enum's
			// integer value.
			return NativeAttributes.NewIndirect(Module1.kvo(), Converter.ToEngine(key), (int)defaultValue);
		}

		public override unsafe IntPtr NewKeyed(Daldatec.Engine.Atom key)
		{
			// The table type id passed here comes from
			// CamAlignYKeyValueTable.CamAlignYKeyValueTableClassId().
			return NativeAttributes.NewKeyed(Module1.kvn(), Converter.ToEngine(key), CamAlignYKeyValueTable.CamAlignYKeyValueTableClassId());
		}

		public override unsafe IntPtr NewKeyed(Daldatec.Engine.Atom key, AlignY defaultValue)
		{
			return NativeAttributes.NewKeyed(Module1.kvn(), Converter.ToEngine(key), CamAlignYKeyValueTable.CamAlignYKeyValueTableClassId(), (int)defaultValue);
		}

		/// <summary>
		/// A direct variable gives its value; an indirect or keyed one resolves its key in the
		/// attributes and falls back to its default value.
		/// </summary>
		public override bool TryGetValue(Daldatec.Engine.AttributeSet attributes, out AlignY value)
		{
			object v;
			// The found object must be a boxed int for the unbox (AlignY)(int)v, else
			// InvalidCastException; when not found, value is the enum value 0 and false is
			// returned.
			bool found = NativeAttributes.TryGetValue(rep_, attributes.NativePointer, NativeAttributes.AsEnum, out v);
			value = found ? (AlignY)(int)v : default(AlignY);
			return found;
		}
	}
}
