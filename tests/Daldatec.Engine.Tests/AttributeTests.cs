/*
 * Tests the attribute registry's typed variables over every value type in one table, and also
 * tests the attribute set and atom types. Each Case<T> carries two values of one type, plus an
 * optional attribute and the value expected from it. Cases builds one case per type, and each of
 * the first four facts hands one ICase step to ForEachType, which runs it for every case and fails
 * once with all failing type names. Engine-object values are compared through Same by native
 * pointer, because a value read back is a fresh wrapper. The remaining facts check disposal, the
 * missing-type error, AttributeSet as a dictionary with Merge, and Atom equality.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Daldatec.Engine;
using Daldatec.Internal.Engine;
using Xunit;
using static Daldatec.Engine.Tests.Host;

namespace Daldatec.Engine.Tests
{
	public class AttributeTests
	{
		/// <summary>A new, empty attribute set that the host made.</summary>
		private static AttributeSet NewSet()
		{
			return Wrap<AttributeSet>("CamAttributeSet");
		}

		/// <summary>Engine objects come back as new wrappers: they are the same when they wrap the same native object.</summary>
		private static void Same<T>(T expected, T actual)
		{
			// Only engine objects compare by pointer; every other type, including a null
			// expectation, falls to plain equality.
			if (expected is EngineObject e)
			{
				Assert.NotNull(actual);
				Assert.Equal(e.NativePointer, ((EngineObject)(object)actual).NativePointer);
			}
			else
				Assert.Equal(expected, actual);
		}

		/// <summary>
		/// Non-generic so that Cases can hold cases of different T in one array and each fact can
		/// call them the same way.
		/// </summary>
		private interface ICase
		{
			string Name { get; }
			void Direct();
			void Indirect();
			void Keyed();
			void Table();
		}

		/// <summary>
		/// One value type the registry serves: two values; an attribute and the value an indirect
		/// variable reads from it (no attribute: none gives this type).
		/// </summary>
		private sealed class Case<T> : ICase
		{
			/// <summary>
			/// value_ and other_ must differ so that a change of value is visible; fromAttribute_
			/// is only read when attribute_ is not null.
			/// </summary>
			private readonly T value_, other_, fromAttribute_;
			private readonly object attribute_;

			public Case(T value, T other, object attribute, T fromAttribute)
			{
				value_ = value;
				other_ = other;
				attribute_ = attribute;
				fromAttribute_ = fromAttribute;
			}

			public string Name { get { return typeof(T).Name; } }

			public void Direct()
			{
				var v = new DirectAttributeVariable<T>(value_);
				Same(value_, v.Value);
				T got;
				// A direct variable is expected to ignore the set: even an empty set yields the
				// value it was made with.
				Assert.True(v.TryGetValue(NewSet(), out got));
				Same(value_, got);

				// The wrapper the registry makes for the native variable reads and sees the same value.
				var wrapped = Assert.IsType<DirectAttributeVariable<T>>(Factory.CreateInstance(v.NativePointer));
				Same(value_, wrapped.Value);
				// Setting through the first wrapper shows in the second, so both read the one
				// native variable rather than separate copies.
				v.Value = other_;
				Same(other_, wrapped.Value);
			}

			public void Indirect()
			{
				AttributeSet set = NewSet();
				Atom key = "indirect";
				var v = new IndirectAttributeVariable<T>(key, value_);
				Assert.Equal(key, v.Key);
				Assert.True(v.HasDefaultValue);
				T got;
				Assert.True(v.TryGetValue(set, out got));
				Same(value_, got);
				// Engine-object cases pass no attribute, so for them only the default path is
				// checked.
				if (attribute_ != null)
				{
					set[key] = new AttributeValue(attribute_);
					Assert.True(v.TryGetValue(set, out got));
					Same(fromAttribute_, got);
					// The key is removed again so the later steps read an empty set and see only
					// the default.
					set.Remove(key);
				}

				v.DefaultValue = other_;
				Same(other_, v.DefaultValue);
				Assert.True(v.TryGetValue(set, out got));
				Same(other_, got);
				v.ClearDefaultValue();
				Assert.False(v.HasDefaultValue);
				// With no default and no key in the set, TryGetValue reports false.
				Assert.False(v.TryGetValue(set, out got));
				// A wrapper made from the same native pointer must also see the default as
				// cleared.
				Assert.False(Assert.IsType<IndirectAttributeVariable<T>>(Factory.CreateInstance(v.NativePointer)).HasDefaultValue);
				Assert.False(new IndirectAttributeVariable<T>(key).HasDefaultValue);
			}

			public void Keyed()
			{
				AttributeSet set = NewSet();
				Atom key = "keyed";
				var v = new KeyedAttributeVariable<T>(key, other_);
				v.Table.Add("road", value_);
				T got;
				// The set holds the string that the table is looked up with: "road" is in the
				// table, so value_ comes back; "river" below is not, so the default other_ does.
				set[key] = "road";
				Assert.True(v.TryGetValue(set, out got));
				Same(value_, got);
				set[key] = "river";
				Assert.True(v.TryGetValue(set, out got));
				Same(other_, got);
				v.ClearDefaultValue();
				Assert.False(v.HasDefaultValue);
				// Once the default is cleared, a set value missing from the table gives no result.
				Assert.False(v.TryGetValue(set, out got));
				// The table entry added above is kept natively: a new wrapper from the pointer
				// sees exactly one entry.
				Assert.Single(Assert.IsType<KeyedAttributeVariable<T>>(Factory.CreateInstance(v.NativePointer)).Table);
			}

			public void Table()
			{
				IDictionary<AttributeValue, T> t = new KeyedAttributeVariable<T>("table").Table;
				// Keys of two kinds, a string and a long, through AttributeValue's conversions;
				// the 3.5 below is a double key that is never added.
				AttributeValue a = "a", b = 2L;
				t.Add(a, value_);
				// Add refuses a key already present, while the indexer below adds or replaces.
				Assert.Throws<ArgumentException>(() => t.Add(a, other_));
				t[b] = other_;
				Assert.Equal(2, t.Count);
				Assert.True(t.ContainsKey(a));
				Assert.False(t.ContainsKey(3.5));
				Same(value_, t[a]);
				T got;
				Assert.True(t.TryGetValue(b, out got));
				Same(other_, got);
				// The expected order b, a holds only if the long key's Type sorts before the
				// string key's.
				Assert.Equal(new[] { b, a }, t.Keys.OrderBy(k => k.Type));
				Assert.Equal(2, t.Values.Count);
				foreach (KeyValuePair<AttributeValue, T> kv in t)
					Same(kv.Key == a ? value_ : other_, kv.Value);

				t[a] = other_;
				Same(other_, t[a]);
				Assert.True(t.Remove(a));
				// A second Remove of the same key returns false rather than throwing.
				Assert.False(t.Remove(a));
				Assert.False(t.TryGetValue(a, out got));
				Assert.Throws<KeyNotFoundException>(() => t[a]);
				t.Clear();
				Assert.Empty(t);
			}
		}

		private static ICase[] Cases()
		{
			// Two separate native objects per engine type, so the two values in each case can be
			// told apart by pointer.
			Symbol[] symbol = { Wrap<Symbol>("CamSymbol"), Wrap<Symbol>("CamSymbol") };
			Material[] material = { Wrap<Material>("CamMaterial"), Wrap<Material>("CamMaterial") };
			LineStyle[] lineStyle = { Wrap<LineStyle>("CamLineStyle"), Wrap<LineStyle>("CamLineStyle") };
			Font[] font = { Wrap<Font>("CamFont"), Wrap<Font>("CamFont") };
			Color teal = Color.FromArgb(40, 10, 20, 30), red = Color.FromArgb(255, 200, 0, 0);
			// The last argument is what the registry is expected to read from the attribute: a
			// false attribute gives false for bool, a long ARGB number gives the Color with that
			// ARGB, and a long gives the listed member for each enum. Engine types take no
			// attribute.
			return new ICase[]
			{
				new Case<bool>(true, false, false, false),
				new Case<long>(42, 7, 5L, 5),
				new Case<double>(2.5, -1, 0.25, 0.25),
				new Case<string>("a", "b", "from set", "from set"),
				new Case<Color>(teal, red, (long)Color.Navy.ToArgb(), Color.FromArgb(Color.Navy.ToArgb())),
				new Case<AlignX>(AlignX.Right, AlignX.Middle, 7L, AlignX.None),
				new Case<AlignY>(AlignY.Bottom, AlignY.Baseline, 99L, AlignY.Center),
				new Case<Shape>(Shape.Ellipse, Shape.Rectangle, 0L, Shape.Rectangle),
				new Case<EdgesToSegmentize>(EdgesToSegmentize.All, EdgesToSegmentize.None, 1L, EdgesToSegmentize.ClippedPolygons),
				new Case<PickingSupport>(PickingSupport.Extended, PickingSupport.None, 1L, PickingSupport.Default),
				new Case<VisualizerLengthUnit>(VisualizerLengthUnit.NominalMeters, VisualizerLengthUnit.Pixels, 1L, VisualizerLengthUnit.ViewCrs),
				new Case<Symbol>(symbol[0], symbol[1], null, null),
				new Case<Material>(material[0], material[1], null, null),
				new Case<LineStyle>(lineStyle[0], lineStyle[1], null, null),
				new Case<Font>(font[0], font[1], null, null),
			};
		}

		/// <summary>Runs the step for every type and reports all the types it fails for.</summary>
		private static void ForEachType(Action<ICase> step)
		{
			// Exceptions are collected per type so one failing type does not hide the others; the
			// final assert lists them all, one per line.
			var failures = new List<string>();
			foreach (ICase c in Cases())
			{
				try
				{
					step(c);
				}
				catch (Exception e)
				{
					failures.Add(c.Name + ": " + e.GetType().Name + " " + e.Message);
				}
			}
			Assert.True(failures.Count == 0, string.Join(Environment.NewLine, failures));
		}

		[Fact]
		public void ADirectVariableOfEachTypeGivesTheValueItWasMadeWith()
		{
			ForEachType(c => c.Direct());
		}

		[Fact]
		public void AnIndirectVariableOfEachTypeReadsTheSetAndFallsBackToItsDefault()
		{
			ForEachType(c => c.Indirect());
		}

		[Fact]
		public void AKeyedVariableOfEachTypeMapsTheAttributeThroughItsTable()
		{
			ForEachType(c => c.Keyed());
		}

		[Fact]
		public void EachKeyValueTableBehavesAsADictionary()
		{
			ForEachType(c => c.Table());
		}

		[Fact]
		public void ATypeWithNoImplementationThrowsInvalidTypeException()
		{
			// The loaded assemblies are registered first, so the failure comes from int having no
			// implementation; the message is expected to be the type's name, System.Int32.
			Loader.RegisterLoadedAssemblies();

			InvalidTypeException e = Assert.Throws<InvalidTypeException>(() => new DirectAttributeVariable<int>(1));
			Assert.Equal(typeof(int).ToString(), e.Message);
		}

		[Fact]
		public void ADisposedVariableReleasesItsNativeObjectAndThrows()
		{
			Loader.RegisterLoadedAssemblies();
			AttributeSet set = NewSet();
			var direct = new DirectAttributeVariable<double>(1);
			var indirect = new IndirectAttributeVariable<string>("k", "x");
			var keyed = new KeyedAttributeVariable<long>("k");
			// The pointer is read before Dispose so the native reference count can be checked
			// afterwards.
			IntPtr ptr = direct.NativePointer;
			direct.Dispose();
			indirect.Dispose();
			keyed.Dispose();

			// After Dispose, no references to the direct variable's native object are expected to
			// remain.
			Assert.Equal(0, EngineHost.ReferenceCount(ptr));
			double d;
			// Each member of a disposed variable, direct, indirect or keyed, is expected to throw
			// ObjectDisposedException.
			Assert.Throws<ObjectDisposedException>(() => direct.Value);
			Assert.Throws<ObjectDisposedException>(() => direct.TryGetValue(set, out d));
			Assert.Throws<ObjectDisposedException>(() => indirect.DefaultValue);
			Assert.Throws<ObjectDisposedException>(() => indirect.ClearDefaultValue());
			Assert.Throws<ObjectDisposedException>(() => keyed.Table);
			Assert.Throws<ObjectDisposedException>(() => keyed.HasDefaultValue);
		}

		[Fact]
		public void AnAttributeSetBehavesAsADictionaryAndMergeAddsAnotherSet()
		{
			AttributeSet attributes = NewSet();
			IDictionary<Atom, AttributeValue> set = attributes;
			set.Add("name", "Elbe");
			set.Add("lanes", 2L);

			// Add refuses an existing key, so the count stays 2.
			Assert.Throws<ArgumentException>(() => set.Add("name", "Oder"));
			Assert.Equal(2, set.Count);
			Assert.Equal("Elbe", (string)set["name"]);
			Assert.True(set.ContainsKey("lanes"));
			AttributeValue got;
			Assert.False(set.TryGetValue("width", out got));
			Assert.Throws<KeyNotFoundException>(() => set["width"]);
			Assert.True(set.Remove("lanes"));
			Assert.False(set.Remove("lanes"));
			// Only "name" remains after "lanes" is removed.
			Assert.Equal(new Atom[] { "name" }, set.Keys);
			Assert.Equal(new AttributeValue[] { "Elbe" }, set.Values);

			AttributeSet other = NewSet();
			other["name"] = "Rhein";
			other["width"] = 0.5;
			// Merge overwrites "name" with the other set's value and adds "width", so the count
			// stays 2: name and width.
			attributes.Merge(other);

			Assert.Equal(2, set.Count);
			Assert.Equal("Rhein", (string)set["name"]);
			Assert.Equal(0.5, (double)set["width"]);
			// A new wrapper over the same native pointer sees the merged count, so Merge changes
			// the native set itself.
			Assert.Equal(2, Factory.CreateInstance<AttributeSet>(attributes.NativePointer).Count);
		}

		[Fact]
		public void AnAtomGivesItsStringBackAndEqualStringsGiveEqualAtoms()
		{
			Atom a = new Atom("river"), b = new Atom("river"), c = new Atom("road");

			Assert.Equal("river", a.ToString());
			Assert.Equal("road", c.ToString());
			// Atoms made separately from equal strings compare equal by ==, by Equals and by hash
			// code.
			Assert.True(a == b);
			Assert.True(a.Equals((object)b));
			Assert.Equal(a.GetHashCode(), b.GetHashCode());
			Assert.True(a != c);
		}
	}
}
