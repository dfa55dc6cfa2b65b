/*
 * Finds assemblies marked with EngineAssemblyAttribute and, in each, runs the static constructor
 * of every type marked with EngineAttribute. Registration covers either every assembly already in
 * the AppDomain or the assembly tied to one plugin id, both under one lock. Each assembly id and
 * plugin id is recorded so repeated calls skip it. The type initializer creates the tables and
 * lock before Api.Register is called.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Daldatec.Internal.Engine
{
	internal sealed partial class Loader
	{
		#region Daldatec.Internal.Engine.Loader

		static Loader()
		{
			syncObject_ = new object();
			registeredAssemblies_ = new Dictionary<string, string>();
			loadedPlugins_ = new Dictionary<int, int>();

			Api.Register();
		}

		/// <summary>
		/// 静的クラスなので、インスタンス生成はしません。
		/// </summary>
		private Loader()
		{
			// Throwing here blocks instances even when the private constructor is reached by
			// reflection.
			throw new System.InvalidOperationException("This class can not be instantiated.");
		}

		/// <summary>
		/// ロード済みアセンブリのEngine要素を登録
		/// </summary>
		public static void RegisterLoadedAssemblies()
		{
			try
			{
				// Holding syncObject_ keeps both tables consistent when RegisterLoadedAssemblies
				// and LoadPlugin run on different threads.
				System.Threading.Monitor.Enter(syncObject_);

				foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
				{
					RegisterTypes(assembly);
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(syncObject_);
			}
		}

		private static void RegisterTypes(Assembly assembly)
		{
			string id;

			// Assemblies without the attribute, or whose id is already recorded, are skipped; of
			// two assemblies declaring the same id, only the first seen registers.
			if (IsEngineAssembly(assembly, out id) && !registeredAssemblies_.ContainsKey(id))
			{
				Type[] types = assembly.GetTypes();

				for (int i = 0; i < types.Length; ++i)
				{
					Type type = types[i];

					if (IsEngineType(type))
					{
						RegisterEngineType(type);
					}
				}

				// The id is recorded only after every type succeeded, so if a static constructor
				// throws, a later call scans this assembly again.
				registeredAssemblies_.Add(id, id);
			}
		}

		/// <summary>
		/// Once per native library: loads the managed assembly that the host names for it and
		/// registers its types. A library with no managed assembly is only marked as loaded.
		/// </summary>
		public static void LoadPlugin(int pluginId)
		{
			try
			{
				System.Threading.Monitor.Enter(syncObject_);

				if (!IsPluginLoaded(pluginId))
				{
					// The plugin id is recorded before the load, so a load that throws or yields
					// no name is not retried on later calls.
					loadedPlugins_.Add(pluginId, pluginId);
					string name = cce_library_gets_assembly(pluginId);
					if (name != null)
					{
						// A name that exists as a file is loaded by path; any other string goes to
						// Assembly.Load as an assembly name.
						RegisterTypes(System.IO.File.Exists(name) ? Assembly.LoadFrom(name) : Assembly.Load(name));
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(syncObject_);
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		private static bool IsAssemblyRegistered(string id)
		{
			return registeredAssemblies_.ContainsKey(id);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		private static bool IsEngineAssembly(Assembly assembly, out string id)
		{
			object[] attributes = assembly.GetCustomAttributes(typeof(EngineAssemblyAttribute), false);

			for (int i = 0; i < attributes.Length; ++i)
			{
				// The exact-type comparison ignores attributes derived from
				// EngineAssemblyAttribute; the first exact match supplies the id.
				if (attributes[i].GetType() == typeof(EngineAssemblyAttribute))
				{
					id = ((EngineAssemblyAttribute)attributes[i]).Id;
					return true;
				}
			}

			id = null;
			return false;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		private static bool IsEngineType(Type assembly)
		{
			object[] attributes = assembly.GetCustomAttributes(typeof(EngineAttribute), false);

			for (int i = 0; i < attributes.Length; ++i)
			{
				if (attributes[i].GetType() == typeof(EngineAttribute))
				{
					return true;
				}
			}

			return false;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		private static bool IsPluginLoaded(int pluginId)
		{
			return loadedPlugins_.ContainsKey(pluginId);
		}

		private static void RegisterEngineType(Type type)
		{
			if (type == null)
			{
				throw new ArgumentNullException("type");
			}

			// A type with a static constructor has exactly one non-public static constructor; a
			// marked type without one fails the count check below.
			ConstructorInfo[] constructors = type.GetConstructors(
				BindingFlags.NonPublic | BindingFlags.Static);

			if (constructors.Length != 1)
			{
				throw new InvalidOperationException(
					string.Format("Could not find static constructor in {0}.",
					type.Name));
			}

			// Invoking it through reflection runs its body, with null as target because the
			// constructor is static.
			constructors[0].Invoke(null, null);
		}

		/// <summary>
		/// 登録済みアセンブリのテーブル
		/// </summary>
		private static Dictionary<string, string> registeredAssemblies_;

		/// <summary>
		/// ロード済みプラグインのテーブル
		/// </summary>
		private static Dictionary<int, int> loadedPlugins_;

		/// <summary>
		/// 同期オブジェクト
		/// </summary>
		private static object syncObject_;

		#endregion Daldatec.Internal.Engine.Loader
	}
}
