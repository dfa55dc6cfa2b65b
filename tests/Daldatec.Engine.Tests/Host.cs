using System;
using Daldatec.Internal.Engine;

namespace Daldatec.Engine.Tests
{
	/// <summary>Native classes and objects that the host makes, and their wrappers.</summary>
	internal static class Host
	{
		/// <summary>The native class of that name, once the loaded assemblies' wrappers are registered.</summary>
		public static IntPtr Class(string name)
		{
			Loader.RegisterLoadedAssemblies();
			return EngineHost.DefineClass(name, IntPtr.Zero, 0);
		}

		/// <summary>A new native object of the class; the host holds its reference.</summary>
		public static IntPtr New(string className)
		{
			return EngineHost.CreateObject(Class(className));
		}

		public static T Wrap<T>(IntPtr ptr) where T : EngineObject
		{
			return (T)Factory.CreateInstance(ptr);
		}

		/// <summary>The wrapper of a new native object of the class.</summary>
		public static T Wrap<T>(string className) where T : EngineObject
		{
			return Wrap<T>(New(className));
		}
	}
}
