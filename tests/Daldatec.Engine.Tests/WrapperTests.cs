using System;
using System.Collections.Generic;
using System.Reflection;
using Daldatec.Engine;
using Daldatec.Internal.Engine;
using Xunit;

namespace Daldatec.Engine.Tests
{
	public class WrapperTests
	{
		private static Dictionary<IntPtr, CreateInstanceCallback> Registrations()
		{
			Loader.RegisterLoadedAssemblies();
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
				if (wrapper == null || wrapper.GetType() != expected || wrapper.NativePointer != obj)
				{
					wrong.Add(expected.Name + " -> " + (wrapper == null ? "null" : wrapper.GetType().Name));
				}
			}
			Assert.Empty(wrong);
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
				if (t.GetCustomAttributes(typeof(EngineAttribute), false).Length > 0
					&& t.GetMethod("create", BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.DeclaredOnly, null, new[] { typeof(IntPtr) }, null) != null
					&& !registered.Contains(t))
				{
					lost.Add(t.Name);
				}
			}
			Assert.Empty(lost);
		}
	}
}
