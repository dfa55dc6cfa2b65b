using System;
using Daldatec.Engine;
using Daldatec.Internal.Engine;

[assembly: EngineAssembly("Daldatec.Engine.TestPlugin")]

namespace Daldatec.Engine.TestPlugin
{
	/// <summary>
	/// A plug-in's wrapper: registered by Loader when Factory meets an object of native library 7.
	/// </summary>
	[Engine]
	public class PluginMap : Map
	{
		public const int Library = 7;

		static PluginMap()
		{
			Factory.RegisterCreateInstanceCallback(EngineHost.DefineClass("CamPluginMap", IntPtr.Zero, Library), create);
		}

		private PluginMap() : base(EngineObjectConstructor.Init)
		{
		}

		private static EngineObject create(IntPtr ptr)
		{
			PluginMap map = new PluginMap();
			map.init(ptr);
			return map;
		}
	}
}
