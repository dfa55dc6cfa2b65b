/*
 * Tests that the engine's list wrappers behave like List<T>, that bad indexes and short arrays
 * throw, and that a feature enumerator can be walked twice. AgreesWithAList replays one fixed
 * sequence of edits on the wrapper and on a List<T>. After each edit it checks count, indexer,
 * enumeration, CopyTo, IndexOf and Contains against the List, and also checks the items the native
 * list holds. Items are compared through a key, because layers come back as new wrappers and are
 * matched by native pointer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Daldatec.Engine;
using Daldatec.Internal.Engine;
using Xunit;
using static Daldatec.Engine.Tests.Host;

namespace Daldatec.Engine.Tests
{
	public class CollectionTests
	{
		/// <summary>
		/// Runs the same operations on the wrapper and on a List, comparing after each one what the
		/// wrapper reports, and what the native list holds.
		/// </summary>
		private static void AgreesWithAList<T, K>(IList<T> wrapper, IntPtr native, T[] v, Func<T, K> key, Func<object, K> nativeKey)
		{
			var expected = new List<T>();
			// With v = [v0..v4] the list goes [v0], [v0,v1], [v2,v0,v1], [v2,v0,v1,v3] (insert at
			// Count), [v2,v4,v1,v3], [v4,v1,v3], unchanged (v2 already gone), [v4,v3], [], [v3].
			var steps = new List<Action<IList<T>>>
			{
				l => l.Add(v[0]),
				l => l.Add(v[1]),
				l => l.Insert(0, v[2]),
				l => l.Insert(3, v[3]),
				l => l[1] = v[4],
				l => l.Remove(v[2]),
				l => l.Remove(v[2]),
				l => l.RemoveAt(1),
				l => l.Clear(),
				l => l.Add(v[3]),
			};
			foreach (Action<IList<T>> step in steps)
			{
				step(wrapper);
				step(expected);

				K[] keys = expected.Select(key).ToArray();
				Assert.Equal(keys.Length, wrapper.Count);
				Assert.Equal(keys, Enumerable.Range(0, wrapper.Count).Select(i => key(wrapper[i])).ToArray());
				Assert.Equal(keys, wrapper.Select(key).ToArray());
				// The native list must hold the same items, converted with nativeKey from what
				// ListItems returns.
				Assert.Equal(keys, EngineHost.ListItems(native).Select(nativeKey).ToArray());
				T[] copy = new T[wrapper.Count + 1];
				// Copying at offset 1 checks that CopyTo honours the start index.
				wrapper.CopyTo(copy, 1);
				Assert.Equal(keys, copy.Skip(1).Select(key).ToArray());
				// Every candidate is probed, including ones not in the list, so -1 and false
				// results are compared too.
				foreach (T item in v)
				{
					Assert.Equal(expected.IndexOf(item), wrapper.IndexOf(item));
					Assert.Equal(expected.Contains(item), wrapper.Contains(item));
				}
			}
		}

		[Fact]
		public void ALayerListAgreesWithAList()
		{
			IntPtr layerClass = Class("CamLayer");
			IntPtr native = EngineHost.CreateList(Class("CamLayerCollection"));
			Layer[] layers = Enumerable.Range(0, 5).Select(i => Wrap<Layer>(EngineHost.CreateObject(layerClass))).ToArray();

			AgreesWithAList(Wrap<LayerCollection>(native), native, layers, l => l.NativePointer, o => (IntPtr)o);
		}

		[Fact]
		public void APointListAgreesWithAList()
		{
			IntPtr native = EngineHost.CreateList(Class("CamPointCollection"));
			Point[] points = Enumerable.Range(0, 5).Select(i => new Point(i, i * 2, i * 3)).ToArray();

			AgreesWithAList(Wrap<PointCollection>(native), native, points, p => p, o => (Point)o);
		}

		[Fact]
		public void AStringListAgreesWithAList()
		{
			IntPtr native = EngineHost.CreateList(Class("CamStringCollection"));
			string[] strings = { "a", "b", "c", "d", "e" };

			AgreesWithAList(Wrap<StringCollection>(native), native, strings, s => s, o => (string)o);
		}

		[Fact]
		public void IndexesOutsideTheListAndTooSmallArraysThrow()
		{
			StringCollection list = Wrap<StringCollection>(EngineHost.CreateList(Class("CamStringCollection"), "a", "b"));

			Assert.Throws<ArgumentOutOfRangeException>(() => list[2]);
			Assert.Throws<ArgumentOutOfRangeException>(() => list[-1] = "x");
			Assert.Throws<ArgumentOutOfRangeException>(() => list.RemoveAt(2));
			// Insert at Count (2 here) is allowed, as the shared sequence shows; 3 is past the
			// end.
			Assert.Throws<ArgumentOutOfRangeException>(() => list.Insert(3, "x"));
			// Two items starting at index 1 need three slots, so a two-slot array is too small.
			Assert.Throws<ArgumentException>(() => list.CopyTo(new string[2], 1));
		}

		[Fact]
		public void AFeatureEnumeratorWalksTheFeaturesBehindIt()
		{
			IntPtr featureClass = Class("CamFeature");
			IntPtr[] features = { EngineHost.CreateObject(featureClass), EngineHost.CreateObject(featureClass) };
			FeatureEnumerator e = Wrap<FeatureEnumerator>(EngineHost.CreateFeatureEnumerator(features));

			for (int pass = 0; pass < 2; pass++)
			{
				var walked = new List<IntPtr>();
				while (e.MoveNext())
				{
					walked.Add(e.Current.NativePointer);
				}
				Assert.Equal(features, walked);
				// After the last feature Current throws; Reset lets the second pass walk the same
				// features again.
				Assert.Throws<InvalidOperationException>(() => e.Current);
				e.Reset();
			}
		}
	}
}
