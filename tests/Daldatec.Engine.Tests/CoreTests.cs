/*
 * Tests the object factory and object lifetime. A class from a plug-in library is expected to come
 * back as the plug-in's own wrapper type, and an unknown class is expected to throw. Dispose must
 * drop one native reference however often it is called, and CleanUp must run the registered
 * callbacks.
 */
using System;
using System.IO;
using Daldatec.Engine;
using Daldatec.Internal.Engine;
using Xunit;
using static Daldatec.Engine.Tests.Host;

// The stand-in engine is one process-wide state: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Daldatec.Engine.Tests
{
	public class CoreTests
	{
		/// <summary>
		/// Counts FinalRelease calls so the test can see that Dispose releases only once.
		/// </summary>
		private sealed class CountingMap : Map
		{
			public int FinalReleases;

			public CountingMap(IntPtr ptr) : base(EngineObjectConstructor.Init)
			{
				init(ptr);
			}

			protected override void FinalRelease()
			{
				FinalReleases++;
			}
		}

		[Fact]
		public void AClassOfAPluginLibraryComesBackAsThePluginsWrapper()
		{
			string dir = Path.GetDirectoryName(new Uri(typeof(CoreTests).Assembly.CodeBase).LocalPath);
			// Library number 7 is tied to the plug-in assembly in the plugins folder beside the
			// test assembly, and the class is then defined in that library.
			EngineHost.SetLibraryAssembly(7, Path.Combine(dir, "plugins", "Daldatec.Engine.TestPlugin.dll"));
			IntPtr c = EngineHost.DefineClass("CamPluginMap", IntPtr.Zero, 7);

			EngineObject obj = Factory.CreateInstance(EngineHost.CreateObject(c));

			Assert.Equal("Daldatec.Engine.TestPlugin.PluginMap", obj.GetType().FullName);
		}

		[Fact]
		public void AClassWithNoWrapperThrows()
		{
			IntPtr c = EngineHost.DefineClass("CamNobodysClass", IntPtr.Zero, 0);

			Exception e = Assert.Throws<Exception>(() => Factory.CreateInstance(EngineHost.CreateObject(c)));
			Assert.StartsWith("Unknown class id", e.Message);
		}

		[Fact]
		public void DisposeReleasesTheNativeReferenceOnce()
		{
			IntPtr ptr = New("CamMap");
			CountingMap map = new CountingMap(ptr);
			Assert.Equal(2, EngineHost.ReferenceCount(ptr));

			// Two references are expected while the wrapper lives; two Dispose calls bring the
			// count to one, so the second Dispose does nothing.
			map.Dispose();
			map.Dispose();

			Assert.True(map.IsDisposed);
			Assert.Equal(1, map.FinalReleases);
			Assert.Equal(1, EngineHost.ReferenceCount(ptr));
		}

		[Fact]
		public void CleanUpRunsTheRegisteredCallbacks()
		{
			int runs = 0;
			Api.RegisterForCleanUp(() => runs++);

			Api.CleanUp();

			Assert.Equal(1, runs);
		}
	}
}
