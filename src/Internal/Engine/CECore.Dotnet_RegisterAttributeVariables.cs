/*
 * Fills an engine factory with creation callbacks for fifteen attribute value types, all from one
 * static constructor. The first group registers, for each value type's managed Type, a
 * parameterless callback that returns a new matching AttributeVariableImpl object. The second
 * group registers three callbacks per value type under native pointers obtained from Module1
 * calls, forty-five in all. Each of those forwards its rep pointer to the CreateInstance of the
 * Direct, Indirect or Keyed generic attribute variable for that type. The class keeps no fields;
 * all it sets up is held by Factory.
 */
using System;

namespace Daldatec.Internal.Engine
{
	//
	// Register managed attribute variable implementation classes
	//
	[EngineAttribute]
	internal sealed class RegisterAttributeVariables
	{
		/// <summary>
		/// Private, so no instance can be made. The class is used only through its static
		/// constructor, and its private creator methods are reachable only through the delegates
		/// that constructor registers.
		/// </summary>
		private RegisterAttributeVariables() {}

		/// <summary>
		/// Runs once, when the runtime first initializes this type; nothing in this class triggers
		/// that itself. It is unsafe because each native pointer is cast to void* before it is
		/// wrapped. If any call here throws, type initialization fails and later uses of the type
		/// raise TypeInitializationException; registrations made before the throw are not undone by
		/// this class.
		/// </summary>
		static unsafe RegisterAttributeVariables()
		{
			// Register create callback for managed attribute variable implementations
			Factory.RegisterCreateAttributeVariableImplCallback(typeof(bool), new CreateImplCallback(CreateBoolAttributeVariableImpl));
			// The long entry is paired with the creator named Int, which builds an
			// IntAttributeVariableImpl. No entry in this list uses typeof(int), so the 32-bit
			// integer type has no Type-keyed registration here.
			Factory.RegisterCreateAttributeVariableImplCallback(typeof(long), new CreateImplCallback(CreateIntAttributeVariableImpl));
			// Each line wraps a parameterless method that returns object in a CreateImplCallback.
			// A new value type needs one such line plus a matching creator method below.
			Factory.RegisterCreateAttributeVariableImplCallback(typeof(double), new CreateImplCallback(CreateDoubleAttributeVariableImpl));
			// Keep each Type aligned with the creator of the same name. The compiler checks only
			// the delegate signature, so pairing typeof(string) with the Double creator would
			// still build and would return the wrong impl.
			Factory.RegisterCreateAttributeVariableImplCallback(typeof(string), new CreateImplCallback(CreateStringAttributeVariableImpl));
			// Color is the System.Drawing struct and is written fully qualified because only
			// System is imported here; every key after it comes from Daldatec.Engine.
			Factory.RegisterCreateAttributeVariableImplCallback(typeof(System.Drawing.Color), new CreateImplCallback(CreateColorAttributeVariableImpl));
			Factory.RegisterCreateAttributeVariableImplCallback(typeof(Daldatec.Engine.Font), new CreateImplCallback(CreateFontAttributeVariableImpl));
			Factory.RegisterCreateAttributeVariableImplCallback(typeof(Daldatec.Engine.LineStyle), new CreateImplCallback(CreateLineStyleAttributeVariableImpl));
			Factory.RegisterCreateAttributeVariableImplCallback(typeof(Daldatec.Engine.Symbol), new CreateImplCallback(CreateSymbolAttributeVariableImpl));
			Factory.RegisterCreateAttributeVariableImplCallback(typeof(Daldatec.Engine.VisualizerLengthUnit), new CreateImplCallback(CreateVisualizerLengthUnitAttributeVariableImpl));
			Factory.RegisterCreateAttributeVariableImplCallback(typeof(Daldatec.Engine.PickingSupport), new CreateImplCallback(CreatePickingSupportAttributeVariableImpl));
			Factory.RegisterCreateAttributeVariableImplCallback(typeof(Daldatec.Engine.EdgesToSegmentize), new CreateImplCallback(CreateEdgesToSegmentizeAttributeVariableImpl));
			Factory.RegisterCreateAttributeVariableImplCallback(typeof(Daldatec.Engine.Shape), new CreateImplCallback(CreateShapeAttributeVariableImpl));
			Factory.RegisterCreateAttributeVariableImplCallback(typeof(Daldatec.Engine.AlignX), new CreateImplCallback(CreateAlignXAttributeVariableImpl));
			Factory.RegisterCreateAttributeVariableImplCallback(typeof(Daldatec.Engine.AlignY), new CreateImplCallback(CreateAlignYAttributeVariableImpl));
			// Material is the fifteenth and last Type registered. Each of the fifteen gets exactly
			// three pointer-keyed registrations in the block that follows, giving forty-five.
			Factory.RegisterCreateAttributeVariableImplCallback(typeof(Daldatec.Engine.Material), new CreateImplCallback(CreateMaterialAttributeVariableImpl));

			// Register create callbacks for attribute variable instances
			IntPtr impl_ptr;
			// Each two-line step turns the pointer returned by a Module1 call into an IntPtr and
			// registers it with one instance creator. IntPtr is a value type and is passed by
			// value, so reassigning impl_ptr for the next step leaves the keys already given to
			// Factory unchanged.
			impl_ptr = new IntPtr((void*)Module1.kxc());
			// Within each value type the order is Direct, Indirect, Keyed. The Module1 method
			// names step down by one letter per pair (kxc, kxb, kxa, kwz and so on), and keeping
			// that pattern makes a misplaced pair easier to spot.
			Factory.RegisterCreateInstanceCallback(impl_ptr, new CreateInstanceCallback(CreateDirectBoolValueInstance));
			// The two lines of each step are the only link between a pointer and its creator.
			// Swapping pointers between steps would still compile, but it would register the
			// Indirect creator under the Direct pointer.
			impl_ptr = new IntPtr((void*)Module1.kxb());
			Factory.RegisterCreateInstanceCallback(impl_ptr, new CreateInstanceCallback(CreateIndirectBoolValueInstance));
			impl_ptr = new IntPtr((void*)Module1.kxa());
			Factory.RegisterCreateInstanceCallback(impl_ptr, new CreateInstanceCallback(CreateKeyedBoolValueInstance));
			impl_ptr = new IntPtr((void*)Module1.kwz());
			// Example for long: the pointer from kwz is registered with
			// CreateDirectIntValueInstance. That method passes its rep argument unchanged to
			// DirectAttributeVariable<System.Int64>.CreateInstance and returns the resulting
			// EngineObject.
			Factory.RegisterCreateInstanceCallback(impl_ptr, new CreateInstanceCallback(CreateDirectIntValueInstance));
			impl_ptr = new IntPtr((void*)Module1.kwy());
			Factory.RegisterCreateInstanceCallback(impl_ptr, new CreateInstanceCallback(CreateIndirectIntValueInstance));
			impl_ptr = new IntPtr((void*)Module1.kwx());
			Factory.RegisterCreateInstanceCallback(impl_ptr, new CreateInstanceCallback(CreateKeyedIntValueInstance));
			impl_ptr = new IntPtr((void*)Module1.kww());
			Factory.RegisterCreateInstanceCallback(impl_ptr, new CreateInstanceCallback(CreateDirectDoubleValueInstance));
			impl_ptr = new IntPtr((void*)Module1.kwv());
			Factory.RegisterCreateInstanceCallback(impl_ptr, new CreateInstanceCallback(CreateIndirectDoubleValueInstance));
			impl_ptr = new IntPtr((void*)Module1.kwu());
			Factory.RegisterCreateInstanceCallback(impl_ptr, new CreateInstanceCallback(CreateKeyedDoubleValueInstance));
			// The string triple starts here: the pointers from kwt, kws and kwr go to the Direct,
			// Indirect and Keyed string creators.
			impl_ptr = new IntPtr((void*)Module1.kwt());
			Factory.RegisterCreateInstanceCallback(impl_ptr, new CreateInstanceCallback(CreateDirectStringValueInstance));
			impl_ptr = new IntPtr((void*)Module1.kws());
			Factory.RegisterCreateInstanceCallback(impl_ptr, new CreateInstanceCallback(CreateIndirectStringValueInstance));
			impl_ptr = new IntPtr((void*)Module1.kwr());
			Factory.RegisterCreateInstanceCallback(impl_ptr, new CreateInstanceCallback(CreateKeyedStringValueInstance));
			impl_ptr = new IntPtr((void*)Module1.kwq());
			Factory.RegisterCreateInstanceCallback(impl_ptr, new CreateInstanceCallback(CreateDirectColorValueInstance));
			impl_ptr = new IntPtr((void*)Module1.kwp());
			Factory.RegisterCreateInstanceCallback(impl_ptr, new CreateInstanceCallback(CreateIndirectColorValueInstance));
			impl_ptr = new IntPtr((void*)Module1.kwo());
			Factory.RegisterCreateInstanceCallback(impl_ptr, new CreateInstanceCallback(CreateKeyedColorValueInstance));
			impl_ptr = new IntPtr((void*)Module1.kwn());
			Factory.RegisterCreateInstanceCallback(impl_ptr, new CreateInstanceCallback(CreateDirectFontValueInstance));
			impl_ptr = new IntPtr((void*)Module1.kwm());
			Factory.RegisterCreateInstanceCallback(impl_ptr, new CreateInstanceCallback(CreateIndirectFontValueInstance));
			impl_ptr = new IntPtr((void*)Module1.kwl());
			Factory.RegisterCreateInstanceCallback(impl_ptr, new CreateInstanceCallback(CreateKeyedFontValueInstance));
			impl_ptr = new IntPtr((void*)Module1.kwk());
			Factory.RegisterCreateInstanceCallback(impl_ptr, new CreateInstanceCallback(CreateDirectLineStyleValueInstance));
			impl_ptr = new IntPtr((void*)Module1.kwj());
			Factory.RegisterCreateInstanceCallback(impl_ptr, new CreateInstanceCallback(CreateIndirectLineStyleValueInstance));
			impl_ptr = new IntPtr((void*)Module1.kwi());
			Factory.RegisterCreateInstanceCallback(impl_ptr, new CreateInstanceCallback(CreateKeyedLineStyleValueInstance));
			impl_ptr = new IntPtr((void*)Module1.kwh());
			Factory.RegisterCreateInstanceCallback(impl_ptr, new CreateInstanceCallback(CreateDirectSymbolValueInstance));
			impl_ptr = new IntPtr((void*)Module1.kwg());
			Factory.RegisterCreateInstanceCallback(impl_ptr, new CreateInstanceCallback(CreateIndirectSymbolValueInstance));
			impl_ptr = new IntPtr((void*)Module1.kwf());
			Factory.RegisterCreateInstanceCallback(impl_ptr, new CreateInstanceCallback(CreateKeyedSymbolValueInstance));
			// The VisualizerLengthUnit triple: the pointers from kwe, kwd and kwc go to its
			// Direct, Indirect and Keyed creators, in that order.
			impl_ptr = new IntPtr((void*)Module1.kwe());
			Factory.RegisterCreateInstanceCallback(impl_ptr, new CreateInstanceCallback(CreateDirectVisualizerLengthUnitValueInstance));
			impl_ptr = new IntPtr((void*)Module1.kwd());
			Factory.RegisterCreateInstanceCallback(impl_ptr, new CreateInstanceCallback(CreateIndirectVisualizerLengthUnitValueInstance));
			impl_ptr = new IntPtr((void*)Module1.kwc());
			Factory.RegisterCreateInstanceCallback(impl_ptr, new CreateInstanceCallback(CreateKeyedVisualizerLengthUnitValueInstance));
			impl_ptr = new IntPtr((void*)Module1.kwb());
			Factory.RegisterCreateInstanceCallback(impl_ptr, new CreateInstanceCallback(CreateDirectPickingSupportValueInstance));
			impl_ptr = new IntPtr((void*)Module1.kwa());
			Factory.RegisterCreateInstanceCallback(impl_ptr, new CreateInstanceCallback(CreateIndirectPickingSupportValueInstance));
			impl_ptr = new IntPtr((void*)Module1.kvz());
			Factory.RegisterCreateInstanceCallback(impl_ptr, new CreateInstanceCallback(CreateKeyedPickingSupportValueInstance));
			impl_ptr = new IntPtr((void*)Module1.kvy());
			Factory.RegisterCreateInstanceCallback(impl_ptr, new CreateInstanceCallback(CreateDirectEdgesToSegmentizeValueInstance));
			impl_ptr = new IntPtr((void*)Module1.kvx());
			Factory.RegisterCreateInstanceCallback(impl_ptr, new CreateInstanceCallback(CreateIndirectEdgesToSegmentizeValueInstance));
			impl_ptr = new IntPtr((void*)Module1.kvw());
			Factory.RegisterCreateInstanceCallback(impl_ptr, new CreateInstanceCallback(CreateKeyedEdgesToSegmentizeValueInstance));
			impl_ptr = new IntPtr((void*)Module1.kvv());
			Factory.RegisterCreateInstanceCallback(impl_ptr, new CreateInstanceCallback(CreateDirectShapeValueInstance));
			impl_ptr = new IntPtr((void*)Module1.kvu());
			Factory.RegisterCreateInstanceCallback(impl_ptr, new CreateInstanceCallback(CreateIndirectShapeValueInstance));
			impl_ptr = new IntPtr((void*)Module1.kvt());
			Factory.RegisterCreateInstanceCallback(impl_ptr, new CreateInstanceCallback(CreateKeyedShapeValueInstance));
			impl_ptr = new IntPtr((void*)Module1.kvs());
			Factory.RegisterCreateInstanceCallback(impl_ptr, new CreateInstanceCallback(CreateDirectAlignXValueInstance));
			impl_ptr = new IntPtr((void*)Module1.kvr());
			Factory.RegisterCreateInstanceCallback(impl_ptr, new CreateInstanceCallback(CreateIndirectAlignXValueInstance));
			impl_ptr = new IntPtr((void*)Module1.kvq());
			Factory.RegisterCreateInstanceCallback(impl_ptr, new CreateInstanceCallback(CreateKeyedAlignXValueInstance));
			// The AlignY triple: the pointers from kvp, kvo and kvn go to its Direct, Indirect and
			// Keyed creators.
			impl_ptr = new IntPtr((void*)Module1.kvp());
			Factory.RegisterCreateInstanceCallback(impl_ptr, new CreateInstanceCallback(CreateDirectAlignYValueInstance));
			impl_ptr = new IntPtr((void*)Module1.kvo());
			Factory.RegisterCreateInstanceCallback(impl_ptr, new CreateInstanceCallback(CreateIndirectAlignYValueInstance));
			impl_ptr = new IntPtr((void*)Module1.kvn());
			Factory.RegisterCreateInstanceCallback(impl_ptr, new CreateInstanceCallback(CreateKeyedAlignYValueInstance));
			impl_ptr = new IntPtr((void*)Module1.kvm());
			Factory.RegisterCreateInstanceCallback(impl_ptr, new CreateInstanceCallback(CreateDirectMaterialValueInstance));
			impl_ptr = new IntPtr((void*)Module1.kvl());
			Factory.RegisterCreateInstanceCallback(impl_ptr, new CreateInstanceCallback(CreateIndirectMaterialValueInstance));
			impl_ptr = new IntPtr((void*)Module1.kvk());
			// This is the last registration. A sixteenth value type would need three more steps
			// appended here, each with its own Module1 pointer and its matching Direct, Indirect
			// and Keyed creator.
			Factory.RegisterCreateInstanceCallback(impl_ptr, new CreateInstanceCallback(CreateKeyedMaterialValueInstance));
		}

		// Managed attribute variable implementation create functions
		private static object CreateBoolAttributeVariableImpl() { return new BoolAttributeVariableImpl(); }
		/// <summary>
		/// Each creator takes no arguments and returns its new instance typed as object. Whoever
		/// invokes the CreateImplCallback must cast the result to the impl class it expects.
		/// </summary>
		private static object CreateIntAttributeVariableImpl() { return new IntAttributeVariableImpl(); }
		/// <summary>
		/// Every call allocates a fresh instance; these methods never cache an impl object or share
		/// one between callers.
		/// </summary>
		private static object CreateDoubleAttributeVariableImpl() { return new DoubleAttributeVariableImpl(); }
		/// <summary>
		/// The string impl is created the same way as the others; nothing here treats reference and
		/// value types differently.
		/// </summary>
		private static object CreateStringAttributeVariableImpl() { return new StringAttributeVariableImpl(); }
		private static object CreateColorAttributeVariableImpl() { return new ColorAttributeVariableImpl(); }
		private static object CreateFontAttributeVariableImpl() { return new FontAttributeVariableImpl(); }
		private static object CreateLineStyleAttributeVariableImpl() { return new LineStyleAttributeVariableImpl(); }
		private static object CreateSymbolAttributeVariableImpl() { return new SymbolAttributeVariableImpl(); }
		private static object CreateVisualizerLengthUnitAttributeVariableImpl() { return new VisualizerLengthUnitAttributeVariableImpl(); }
		private static object CreatePickingSupportAttributeVariableImpl() { return new PickingSupportAttributeVariableImpl(); }
		private static object CreateEdgesToSegmentizeAttributeVariableImpl() { return new EdgesToSegmentizeAttributeVariableImpl(); }
		private static object CreateShapeAttributeVariableImpl() { return new ShapeAttributeVariableImpl(); }
		private static object CreateAlignXAttributeVariableImpl() { return new AlignXAttributeVariableImpl(); }
		private static object CreateAlignYAttributeVariableImpl() { return new AlignYAttributeVariableImpl(); }
		/// <summary>
		/// These creators are private and are reached only through the delegates built in the
		/// static constructor. Renaming one also requires changing its registration line.
		/// </summary>
		private static object CreateMaterialAttributeVariableImpl() { return new MaterialAttributeVariableImpl(); }

		// Attribute variable instance create functions
		private static Daldatec.Engine.EngineObject CreateDirectBoolValueInstance(IntPtr rep) { return Daldatec.Engine.DirectAttributeVariable<bool>.CreateInstance(rep); }
		/// <summary>
		/// Each instance creator forwards its rep argument unchanged to CreateInstance. This method
		/// does no check on rep, including for IntPtr.Zero, so how a zero or stale pointer is
		/// handled rests with CreateInstance.
		/// </summary>
		private static Daldatec.Engine.EngineObject CreateIndirectBoolValueInstance(IntPtr rep) { return Daldatec.Engine.IndirectAttributeVariable<bool>.CreateInstance(rep); }
		/// <summary>
		/// Direct, Indirect and Keyed are separate generic types. Each closed form, such as
		/// KeyedAttributeVariable&lt;bool&gt;, is its own class with its own static CreateInstance.
		/// </summary>
		private static Daldatec.Engine.EngineObject CreateKeyedBoolValueInstance(IntPtr rep) { return Daldatec.Engine.KeyedAttributeVariable<bool>.CreateInstance(rep); }
		/// <summary>
		/// The Int creators use System.Int64, which is the same type as long. This matches the
		/// typeof(long) key registered in the first group.
		/// </summary>
		private static Daldatec.Engine.EngineObject CreateDirectIntValueInstance(IntPtr rep) { return Daldatec.Engine.DirectAttributeVariable<System.Int64>.CreateInstance(rep); }
		private static Daldatec.Engine.EngineObject CreateIndirectIntValueInstance(IntPtr rep) { return Daldatec.Engine.IndirectAttributeVariable<System.Int64>.CreateInstance(rep); }
		private static Daldatec.Engine.EngineObject CreateKeyedIntValueInstance(IntPtr rep) { return Daldatec.Engine.KeyedAttributeVariable<System.Int64>.CreateInstance(rep); }
		private static Daldatec.Engine.EngineObject CreateDirectDoubleValueInstance(IntPtr rep) { return Daldatec.Engine.DirectAttributeVariable<double>.CreateInstance(rep); }
		private static Daldatec.Engine.EngineObject CreateIndirectDoubleValueInstance(IntPtr rep) { return Daldatec.Engine.IndirectAttributeVariable<double>.CreateInstance(rep); }
		private static Daldatec.Engine.EngineObject CreateKeyedDoubleValueInstance(IntPtr rep) { return Daldatec.Engine.KeyedAttributeVariable<double>.CreateInstance(rep); }
		/// <summary>
		/// For string, the generic argument is a reference type, unlike bool, long and double; the
		/// creator still only forwards rep.
		/// </summary>
		private static Daldatec.Engine.EngineObject CreateDirectStringValueInstance(IntPtr rep) { return Daldatec.Engine.DirectAttributeVariable<string>.CreateInstance(rep); }
		private static Daldatec.Engine.EngineObject CreateIndirectStringValueInstance(IntPtr rep) { return Daldatec.Engine.IndirectAttributeVariable<string>.CreateInstance(rep); }
		private static Daldatec.Engine.EngineObject CreateKeyedStringValueInstance(IntPtr rep) { return Daldatec.Engine.KeyedAttributeVariable<string>.CreateInstance(rep); }
		private static Daldatec.Engine.EngineObject CreateDirectColorValueInstance(IntPtr rep) { return Daldatec.Engine.DirectAttributeVariable<System.Drawing.Color>.CreateInstance(rep); }
		private static Daldatec.Engine.EngineObject CreateIndirectColorValueInstance(IntPtr rep) { return Daldatec.Engine.IndirectAttributeVariable<System.Drawing.Color>.CreateInstance(rep); }
		private static Daldatec.Engine.EngineObject CreateKeyedColorValueInstance(IntPtr rep) { return Daldatec.Engine.KeyedAttributeVariable<System.Drawing.Color>.CreateInstance(rep); }
		private static Daldatec.Engine.EngineObject CreateDirectFontValueInstance(IntPtr rep) { return Daldatec.Engine.DirectAttributeVariable<Daldatec.Engine.Font>.CreateInstance(rep); }
		private static Daldatec.Engine.EngineObject CreateIndirectFontValueInstance(IntPtr rep) { return Daldatec.Engine.IndirectAttributeVariable<Daldatec.Engine.Font>.CreateInstance(rep); }
		private static Daldatec.Engine.EngineObject CreateKeyedFontValueInstance(IntPtr rep) { return Daldatec.Engine.KeyedAttributeVariable<Daldatec.Engine.Font>.CreateInstance(rep); }
		private static Daldatec.Engine.EngineObject CreateDirectLineStyleValueInstance(IntPtr rep) { return Daldatec.Engine.DirectAttributeVariable<Daldatec.Engine.LineStyle>.CreateInstance(rep); }
		private static Daldatec.Engine.EngineObject CreateIndirectLineStyleValueInstance(IntPtr rep) { return Daldatec.Engine.IndirectAttributeVariable<Daldatec.Engine.LineStyle>.CreateInstance(rep); }
		private static Daldatec.Engine.EngineObject CreateKeyedLineStyleValueInstance(IntPtr rep) { return Daldatec.Engine.KeyedAttributeVariable<Daldatec.Engine.LineStyle>.CreateInstance(rep); }
		private static Daldatec.Engine.EngineObject CreateDirectSymbolValueInstance(IntPtr rep) { return Daldatec.Engine.DirectAttributeVariable<Daldatec.Engine.Symbol>.CreateInstance(rep); }
		private static Daldatec.Engine.EngineObject CreateIndirectSymbolValueInstance(IntPtr rep) { return Daldatec.Engine.IndirectAttributeVariable<Daldatec.Engine.Symbol>.CreateInstance(rep); }
		private static Daldatec.Engine.EngineObject CreateKeyedSymbolValueInstance(IntPtr rep) { return Daldatec.Engine.KeyedAttributeVariable<Daldatec.Engine.Symbol>.CreateInstance(rep); }
		private static Daldatec.Engine.EngineObject CreateDirectVisualizerLengthUnitValueInstance(IntPtr rep) { return Daldatec.Engine.DirectAttributeVariable<Daldatec.Engine.VisualizerLengthUnit>.CreateInstance(rep); }
		private static Daldatec.Engine.EngineObject CreateIndirectVisualizerLengthUnitValueInstance(IntPtr rep) { return Daldatec.Engine.IndirectAttributeVariable<Daldatec.Engine.VisualizerLengthUnit>.CreateInstance(rep); }
		private static Daldatec.Engine.EngineObject CreateKeyedVisualizerLengthUnitValueInstance(IntPtr rep) { return Daldatec.Engine.KeyedAttributeVariable<Daldatec.Engine.VisualizerLengthUnit>.CreateInstance(rep); }
		private static Daldatec.Engine.EngineObject CreateDirectPickingSupportValueInstance(IntPtr rep) { return Daldatec.Engine.DirectAttributeVariable<Daldatec.Engine.PickingSupport>.CreateInstance(rep); }
		private static Daldatec.Engine.EngineObject CreateIndirectPickingSupportValueInstance(IntPtr rep) { return Daldatec.Engine.IndirectAttributeVariable<Daldatec.Engine.PickingSupport>.CreateInstance(rep); }
		private static Daldatec.Engine.EngineObject CreateKeyedPickingSupportValueInstance(IntPtr rep) { return Daldatec.Engine.KeyedAttributeVariable<Daldatec.Engine.PickingSupport>.CreateInstance(rep); }
		private static Daldatec.Engine.EngineObject CreateDirectEdgesToSegmentizeValueInstance(IntPtr rep) { return Daldatec.Engine.DirectAttributeVariable<Daldatec.Engine.EdgesToSegmentize>.CreateInstance(rep); }
		private static Daldatec.Engine.EngineObject CreateIndirectEdgesToSegmentizeValueInstance(IntPtr rep) { return Daldatec.Engine.IndirectAttributeVariable<Daldatec.Engine.EdgesToSegmentize>.CreateInstance(rep); }
		private static Daldatec.Engine.EngineObject CreateKeyedEdgesToSegmentizeValueInstance(IntPtr rep) { return Daldatec.Engine.KeyedAttributeVariable<Daldatec.Engine.EdgesToSegmentize>.CreateInstance(rep); }
		private static Daldatec.Engine.EngineObject CreateDirectShapeValueInstance(IntPtr rep) { return Daldatec.Engine.DirectAttributeVariable<Daldatec.Engine.Shape>.CreateInstance(rep); }
		private static Daldatec.Engine.EngineObject CreateIndirectShapeValueInstance(IntPtr rep) { return Daldatec.Engine.IndirectAttributeVariable<Daldatec.Engine.Shape>.CreateInstance(rep); }
		private static Daldatec.Engine.EngineObject CreateKeyedShapeValueInstance(IntPtr rep) { return Daldatec.Engine.KeyedAttributeVariable<Daldatec.Engine.Shape>.CreateInstance(rep); }
		private static Daldatec.Engine.EngineObject CreateDirectAlignXValueInstance(IntPtr rep) { return Daldatec.Engine.DirectAttributeVariable<Daldatec.Engine.AlignX>.CreateInstance(rep); }
		private static Daldatec.Engine.EngineObject CreateIndirectAlignXValueInstance(IntPtr rep) { return Daldatec.Engine.IndirectAttributeVariable<Daldatec.Engine.AlignX>.CreateInstance(rep); }
		private static Daldatec.Engine.EngineObject CreateKeyedAlignXValueInstance(IntPtr rep) { return Daldatec.Engine.KeyedAttributeVariable<Daldatec.Engine.AlignX>.CreateInstance(rep); }
		private static Daldatec.Engine.EngineObject CreateDirectAlignYValueInstance(IntPtr rep) { return Daldatec.Engine.DirectAttributeVariable<Daldatec.Engine.AlignY>.CreateInstance(rep); }
		private static Daldatec.Engine.EngineObject CreateIndirectAlignYValueInstance(IntPtr rep) { return Daldatec.Engine.IndirectAttributeVariable<Daldatec.Engine.AlignY>.CreateInstance(rep); }
		private static Daldatec.Engine.EngineObject CreateKeyedAlignYValueInstance(IntPtr rep) { return Daldatec.Engine.KeyedAttributeVariable<Daldatec.Engine.AlignY>.CreateInstance(rep); }
		private static Daldatec.Engine.EngineObject CreateDirectMaterialValueInstance(IntPtr rep) { return Daldatec.Engine.DirectAttributeVariable<Daldatec.Engine.Material>.CreateInstance(rep); }
		private static Daldatec.Engine.EngineObject CreateIndirectMaterialValueInstance(IntPtr rep) { return Daldatec.Engine.IndirectAttributeVariable<Daldatec.Engine.Material>.CreateInstance(rep); }
		/// <summary>
		/// This is the last of the forty-five forwarding methods. CreateInstanceCallback requires
		/// an EngineObject result, so each CreateInstance result must be assignable to that type.
		/// </summary>
		private static Daldatec.Engine.EngineObject CreateKeyedMaterialValueInstance(IntPtr rep) { return Daldatec.Engine.KeyedAttributeVariable<Daldatec.Engine.Material>.CreateInstance(rep); }
	}
}
