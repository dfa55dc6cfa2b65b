/*
 * Tests for the factory that maps native classes to wrapper types. Registrations copies the
 * factory's private class-to-callback table after the loaded assemblies register. The tests then
 * check that each class yields the type that registered it and that each engine type with a static
 * create is registered. They also check that subclasses fall back to a parent's wrapper, that one
 * wrapper is cached per native object until Dispose, and that some wrappers record the object's
 * native memory size.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Daldatec.Engine;
using Daldatec.Internal.Engine;
using Xunit;
using static Daldatec.Engine.Tests.Host;

namespace Daldatec.Engine.Tests
{
	public class WrapperTests
	{
		private static Dictionary<IntPtr, CreateInstanceCallback> Registrations()
		{
			Loader.RegisterLoadedAssemblies();
			// The test reads a copy of the private table, so the loops never enumerate the live
			// dictionary.
			FieldInfo f = typeof(Factory).GetField("createInstance_", BindingFlags.NonPublic | BindingFlags.Static);
			return new Dictionary<IntPtr, CreateInstanceCallback>((Dictionary<IntPtr, CreateInstanceCallback>)f.GetValue(null));
		}

		[Fact]
		public void EveryRegisteredClassComesBackAsTheTypeThatRegisteredIt()
		{
			var wrong = new List<string>();
			foreach (KeyValuePair<IntPtr, CreateInstanceCallback> r in Registrations())
			{
				Type expected = r.Value.Method.DeclaringType;
				// RegisterAttributeVariables registers the attribute variables for their classes.
				if (expected.Assembly != typeof(EngineObject).Assembly || !typeof(EngineObject).IsAssignableFrom(expected))
				{
					continue;
				}
				IntPtr obj = EngineHost.CreateObject(r.Key);
				EngineObject wrapper = Factory.CreateInstance(obj);
				// A class passes only if it gives a wrapper of exactly the registering type that
				// points at this same object.
				if (wrapper == null || wrapper.GetType() != expected || wrapper.NativePointer != obj)
				{
					wrong.Add(expected.Name + " -> " + (wrapper == null ? "null" : wrapper.GetType().Name));
				}
			}
			Assert.Empty(wrong);
			// A zero pointer gives no wrapper.
			Assert.Null(Factory.CreateInstance(IntPtr.Zero));
		}

		[Fact]
		public void NoTwoWrapperTypesShareAClass()
		{
			var registered = new HashSet<Type>();
			foreach (CreateInstanceCallback c in Registrations().Values)
			{
				registered.Add(c.Method.DeclaringType);
			}
			var lost = new List<string>();
			foreach (Type t in typeof(EngineObject).Assembly.GetTypes())
			{
				// The table keeps one callback per class pointer, so a type whose class was also
				// claimed by another type is missing from the registered types and is listed as
				// lost.
				if (t.GetCustomAttributes(typeof(EngineAttribute), false).Length > 0
					&& t.GetMethod("create", BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.DeclaredOnly, null, new[] { typeof(IntPtr) }, null) != null
					&& !registered.Contains(t))
				{
					lost.Add(t.Name);
				}
			}
			Assert.Empty(lost);
		}

		[Fact]
		public void AClassThatOnlyAParentWrapsComesBackAsTheParentsType()
		{
			// Each child class has no wrapper of its own, only a parent that is registered; the
			// factory returns the parent's wrapper type.
			IntPtr tileLayerChild = EngineHost.DefineClass("CamTileLayerChild", Class("CamTileLayer"), 0);
			IntPtr switchChild = EngineHost.DefineClass("CamSwitchOpChild", Class("CamSwitchOp"), 0);

			Assert.IsType<TileLayer>(Factory.CreateInstance(EngineHost.CreateObject(tileLayerChild)));
			Assert.IsType<SwitchOperator>(Factory.CreateInstance(EngineHost.CreateObject(switchChild)));
		}

		[Theory]
		[InlineData("CamLayerSet", typeof(LayerSet))]
		[InlineData("CamBitmapLayer", typeof(BitmapLayer))]
		[InlineData("CamTileLayer", typeof(TileLayer))]
		[InlineData("CamLoadLayerSet", typeof(LoadLayerSet))]
		[InlineData("CamLabelOrganizingLayer", typeof(LabelOrganizingLayer))]
		[InlineData("CamTileLayer3D", typeof(TileLayer3D))]
		[InlineData("CamView3", typeof(View3D))]
		[InlineData("CamOrdinaryLayer", typeof(OrdinaryLayer))]
		[InlineData("CamScreenLayer", typeof(ScreenLayer))]
		[InlineData("CamLegendLayer", typeof(LegendLayer))]
		public void OneWrapperStandsForANativeObjectUntilItIsReleased(string className, Type type)
		{
			IntPtr obj = EngineHost.CreateObject(Class(className));
			EngineObject first = Factory.CreateInstance(obj);

			Assert.IsType(type, first);
			// While the first wrapper is alive, the same native object gives the same instance;
			// after Dispose a new one is made and cached in turn.
			Assert.Same(first, Factory.CreateInstance(obj));

			first.Dispose();
			EngineObject second = Factory.CreateInstance(obj);
			Assert.NotSame(first, second);
			Assert.Same(second, Factory.CreateInstance(obj));
		}

		[Theory]
		[InlineData("CamFeature")]
		[InlineData("CamRaster")]
		[InlineData("CamLineGeometry")]
		[InlineData("CamRasterGeometry")]
		public void AWrapperKeepsItsNativeSizeForMemoryPressureAndDisposeReleasesIt(string className)
		{
			IntPtr obj = EngineHost.CreateObject(Class(className));
			EngineHost.SetMemorySize(obj, 12345);
			EngineObject wrapper = Factory.CreateGeometry(obj);
			FieldInfo mem = wrapper.GetType().GetField("mem_", BindingFlags.NonPublic | BindingFlags.Instance);

			// The 12345 set on the native object is recorded in the wrapper's mem_ field.
			Assert.Equal(12345L, Convert.ToInt64(mem.GetValue(wrapper)));
			wrapper.Dispose();
			// After Dispose only the reference that CreateObject gave the host remains.
			Assert.Equal(1, EngineHost.ReferenceCount(obj));
		}
	}
}
