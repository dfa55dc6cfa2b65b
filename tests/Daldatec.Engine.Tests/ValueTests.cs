/*
 * Tests for the engine's value types and small native-backed helpers. They check the Point,
 * Rectangle and Box arithmetic and the Box round trip through its native struct, and the ordering
 * and equality of Id. They use reflection to check every enum Verifier, compare native values by
 * their content, and check that Dispose frees a native value. They also check the cached
 * predefined Crs wrappers and how ByteArray streams copy or wrap memory and hold an owner
 * reference.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using Daldatec.Engine;
using Daldatec.Internal.Engine;
using Xunit;

namespace Daldatec.Engine.Tests
{
	public class ValueTests
	{
		/// <summary>
		/// Compares each coordinate to 12 decimal places, because results that come from pi are not
		/// exact.
		/// </summary>
		private static void Near(Point expected, Point actual)
		{
			Assert.Equal(expected.X, actual.X, 12);
			Assert.Equal(expected.Y, actual.Y, 12);
			Assert.Equal(expected.Z, actual.Z, 12);
		}

		[Fact]
		public void PointMaths()
		{
			Point a = new Point(1, 2, 3), b = new Point(4, 5, 6);

			Assert.Equal(new Point(5, 7, 9), a + b);
			Assert.Equal(new Point(3, 3, 3), b - a);
			Assert.Equal(new Point(-3, 6, -3), a.Cross(b));
			Assert.Equal(32, a.Dot(b));
			Assert.Equal(new Point(2, 4, 6), a * 2);
			// Length uses only X and Y, so (3,4,12) gives 5, while Length3D gives
			// sqrt(9+16+144)=13.
			Assert.Equal(5, new Point(3, 4, 12).Length);
			Assert.Equal(13, new Point(3, 4, 12).Length3D);
			// Normalize divides X and Y by the planar length 5 and gives Z=0; a zero point
			// normalizes to (1,0,0).
			Assert.Equal(new Point(0.6, 0.8, 0), new Point(3, 4, 12).Normalize());
			Assert.Equal(new Point(1, 0, 0), new Point().Normalize());
			// Bearing of (1,0) and Angle of (0,1) are both pi/2, so Bearing is measured from the Y
			// axis and Angle from the X axis.
			Assert.Equal(Math.PI / 2, new Point(1, 0).Bearing);
			Assert.Equal(Math.PI / 2, new Point(0, 1).Angle);
			// The axis (0,0,2) need not have unit length; a quarter turn about it takes the X axis
			// to the Y axis.
			Near(new Point(0, 1, 0), new Point(1, 0, 0).Rotate(new Point(0, 0, 2), Math.PI / 2));
			Near(new Point(0, 0, 1), Point.FromPolar(0, Math.PI / 2));
		}

		[Fact]
		public void RectangleMathsWithEmptyAndInfinite()
		{
			// The arguments are xmin, ymin, xmax, ymax, which gives a 4-by-2 rectangle centred at
			// (2,1).
			Rectangle r = new Rectangle(0, 0, 4, 2);

			Assert.Equal(4, r.Width);
			Assert.Equal(2, r.Height);
			Assert.Equal(new Point(2, 1), r.Center);
			// Clipping against (1,-1,6,1) keeps x from 1 to 4 and y from 0 to 1.
			Assert.Equal(new Rectangle(1, 0, 4, 1), r.ClipBy(new Rectangle(1, -1, 6, 1)));
			Assert.Equal(new Rectangle(-1, -2, 5, 4), r.Extend(1, 2));
			// A rectangle that only touches the edge x=4 overlaps, but not strictly; likewise the
			// corner (4,2) is inside, but not strictly.
			Assert.True(r.Overlap(new Rectangle(4, 0, 5, 2)));
			Assert.False(r.StrictlyOverlap(new Rectangle(4, 0, 5, 2)));
			Assert.True(r.Inside(new Point(4, 2)));
			Assert.False(r.StrictlyInside(new Point(4, 2)));

			// Clipping against a disjoint rectangle gives Empty, which equals the all-zero
			// rectangle.
			Assert.True(r.ClipBy(new Rectangle(5, 5, 6, 6)) == Rectangle.Empty);
			Assert.Equal(new Rectangle(0, 0, 0, 0), Rectangle.Empty);
			Assert.Equal(0, Rectangle.Empty.Width);

			Rectangle inf = Rectangle.Infinite;
			Assert.True(inf.Overlap(r));
			Assert.True(inf.Inside(new Point(-1e300, 1e300)));
			Assert.Equal(r, inf.ClipBy(r));
			Assert.True(inf != r);
		}

		[Fact]
		public unsafe void BoxMathsAndTheConvertersSixValues()
		{
			Box b = new Box(0, 0, 0, 2, 4, 6);

			Assert.Equal(2, b.Width);
			Assert.Equal(4, b.Height);
			Assert.Equal(6, b.Depth);
			Assert.Equal(new Point(1, 2, 3), b.Center);
			// The arguments are the minimum and then the maximum corner; the point lies on the x=2
			// and z=6 faces, so it is inside but not strictly.
			Assert.True(b.Inside(new Point(2, 1, 6)));
			Assert.False(b.StrictlyInside(new Point(2, 1, 6)));
			Assert.True(b.StrictlyInside(new Point(1, 1, 1)));
			Assert.True(b.Overlap(new Box(2, 0, 0, 3, 4, 6)));
			Assert.False(b.StrictlyOverlap(new Box(2, 0, 0, 3, 4, 6)));
			Assert.False(b.Overlap(new Box(0, 0, 7, 2, 4, 8)));
			Assert.True(b == new Box(0, 0, 0, 2, 4, 6));
			Assert.True(b != new Box(0, 0, 0, 2, 4, 7));

			CamBox native;
			Box back = Converter.ToDotnet(Converter.ToEngine(&native, new Box(1, 2, 3, 4, 5, 6)));
			Assert.Equal(new[] { 1.0, 2, 3, 4, 5, 6 }, new[] { back.XMin, back.YMin, back.ZMin, back.XMax, back.YMax, back.ZMax });
		}

		[Fact]
		public void IdsOrderByDataSetThenFeatureAndCompareBothParts()
		{
			Id[] ids = { new Id(ulong.MaxValue, 0), new Id(2, 0), new Id(1, 9), new Id(1, 3) };
			Array.Sort(ids);

			// Ids sort by the first part and then the second, and ulong.MaxValue sorts last, so
			// the first part is compared as an unsigned value.
			Assert.Equal(new[] { new Id(1, 3), new Id(1, 9), new Id(2, 0), new Id(ulong.MaxValue, 0) }, ids);
			Assert.Equal(0, new Id(3, 5).CompareTo(new Id(3, 5)));
			Assert.True(new Id(3, 5) == new Id(3, 5));
			Assert.True(new Id(3, 5) != new Id(5, 3));
			Assert.True(new Id(3, 5).Equals((object)new Id(3, 5)));
			// Equals with an object of another type is false rather than an exception.
			Assert.False(new Id(3, 5).Equals((object)new Point(3, 5)));
		}

		[Fact]
		public void EveryVerifierAcceptsItsEnumsMembersAndRefusesOthers()
		{
			// Flag enums: any combination is valid, so these verifiers accept every value.
			var acceptsAll = new HashSet<Type> { typeof(MouseButtons), typeof(PerformanceData), typeof(RenderingHint) };
			var wrong = new List<string>();
			int count = 0;
			// Any type whose name ends in Verifier and has a public static Verify taking one enum
			// is checked; other matches are skipped.
			foreach (Type t in typeof(EngineObject).Assembly.GetTypes().Where(t => t.Name.EndsWith("Verifier")))
			{
				MethodInfo verify = t.GetMethod("Verify", BindingFlags.Public | BindingFlags.Static);
				Type e = verify?.GetParameters().Single().ParameterType;
				if (e == null || !e.IsEnum)
				{
					continue;
				}
				count++;
				foreach (object v in Enum.GetValues(e))
				{
					if (!(bool)verify.Invoke(null, new[] { v }))
					{
						wrong.Add(t.Name + " refuses " + v);
					}
				}
				if (acceptsAll.Contains(e))
				{
					continue;
				}
				// Values are widened to long so that the checks one above the largest and one
				// below the smallest defined value can be written without leaving the range.
				long[] defined = Enum.GetValues(e).Cast<object>().Select(Convert.ToInt64).ToArray();
				foreach (long outside in new[] { defined.Max() + 1, defined.Min() - 1 })
				{
					if ((bool)verify.Invoke(null, new[] { Enum.ToObject(e, outside) }))
					{
						wrong.Add(t.Name + " accepts " + outside);
					}
				}
			}
			// The lower bound stops the test from passing with no checks if the reflection search
			// finds no verifiers.
			Assert.True(count >= 56, count + " verifiers found");
			Assert.Empty(wrong);
		}

		/// <summary>
		/// The operators come in as lambdas because == on a class-constrained generic T compares
		/// references; each lambda binds that type's own operators. The third value differs from
		/// the other two only in its last number.
		/// </summary>
		private static void Compare<T>(Func<IntPtr, T> make, Func<T, T, bool> eq, Func<T, T, bool> ne) where T : class
		{
			T a = make(EngineHost.CreateValue(1, 2, 3)), same = make(EngineHost.CreateValue(1, 2, 3)), other = make(EngineHost.CreateValue(1, 2, 4));
			string name = typeof(T).Name;

			Assert.True(eq(a, same) && !ne(a, same), name + " equal");
			Assert.True(!eq(a, other) && ne(a, other), name + " differ");
			// A value compared with null is unequal, while two nulls are equal.
			Assert.True(!eq(a, null) && ne(a, null) && eq(null, null), name + " null");
		}

		[Fact]
		public void NativeValuesCompareByTheirNativeContent()
		{
			Compare(r => new Brush(r), (a, b) => a == b, (a, b) => a != b);
			Compare(r => new Pen(r), (a, b) => a == b, (a, b) => a != b);
			Compare(r => new Transform(r), (a, b) => a == b, (a, b) => a != b);
			Compare(r => new RectangleSet(r), (a, b) => a == b, (a, b) => a != b);
			Compare(r => new TileLayer3DResolution(r), (a, b) => a == b, (a, b) => a != b);
		}

		[Fact]
		public void DisposeFreesANativeValueOnce()
		{
			var makers = new Func<IntPtr, EngineValueType>[]
			{
				r => new Brush(r), r => new Pen(r), r => new Transform(r), r => new RectangleSet(r), r => new TileLayer3DResolution(r),
			};
			foreach (Func<IntPtr, EngineValueType> make in makers)
			{
				IntPtr p = EngineHost.CreateValue(1, 2, 3);
				EngineValueType v = make(p);
				string name = v.GetType().Name;

				v.Dispose();
				// The native value must be freed by the first Dispose.
				Assert.False(EngineHost.IsValueLive(p), name);
				// Disposed means the wrapper holds no pointer, so a second Dispose has nothing to free.
				Assert.True(v.IsDisposed, name);
				v.Dispose();
			}
		}

		[Fact]
		public void PredefinedCrsIsOneWrapperUntilCleanUp()
		{
			PropertyInfo[] props = typeof(Crs).GetProperties(BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly);
			Crs[] first = props.Select(p => (Crs)p.GetValue(null)).ToArray();

			// There are eight predefined systems, each over its own native pointer, and repeated
			// reads return the same wrapper.
			Assert.Equal(8, props.Length);
			Assert.Equal(8, first.Select(c => c.NativePointer).Distinct().Count());
			for (int i = 0; i < props.Length; i++)
			{
				Assert.Same(first[i], props[i].GetValue(null));
			}

			// CleanUp drops the cached wrappers; the next reads build new wrappers over the same
			// native pointers.
			Api.CleanUp();

			for (int i = 0; i < props.Length; i++)
			{
				Crs again = (Crs)props[i].GetValue(null);
				Assert.NotSame(first[i], again);
				Assert.Equal(first[i].NativePointer, again.NativePointer);
			}
		}

		[Fact]
		public void ByteArrayCopyOwnsItsBytesAndWrapHoldsItsOwner()
		{
			byte[] data = { 1, 2, 3, 4, 5 };
			IntPtr src = Marshal.AllocHGlobal(data.Length);
			Marshal.Copy(data, 0, src, data.Length);

			using (Stream copy = ByteArray.Copy(src, data.Length))
			{
				// The source is zeroed and freed before reading, so the stream's bytes must be its
				// own copy; asking for 8 bytes returns the 5 it holds.
				Marshal.Copy(new byte[data.Length], 0, src, data.Length);
				Marshal.FreeHGlobal(src);
				byte[] read = new byte[8];
				Assert.Equal(data.Length, copy.Read(read, 0, read.Length));
				Assert.Equal(data, read.Take(data.Length));
			}
			// A length above int.MaxValue is refused with ArgumentException, here with a zero
			// pointer.
			Assert.Throws<ArgumentException>(() => ByteArray.Copy(IntPtr.Zero, (long)int.MaxValue + 1));

			IntPtr owner = EngineHost.CreateObject(EngineHost.DefineClass("CamByteOwner", IntPtr.Zero, 0));
			IntPtr mem = Marshal.AllocHGlobal(data.Length);
			Stream wrap = ByteArray.Wrap(mem, data.Length, owner);
			// Wrap adds a reference to the owner, so the count goes from the host's 1 to 2; two
			// Disposes release it only once.
			Assert.Equal(2, EngineHost.ReferenceCount(owner));
			wrap.Dispose();
			wrap.Dispose();
			Assert.Equal(1, EngineHost.ReferenceCount(owner));
			Marshal.FreeHGlobal(mem);

			GCHandle pinned = GCHandle.Alloc(data, GCHandleType.Pinned);
			// With a zero owner, Wrap takes no reference, and disposing it leaves the pinned bytes
			// unchanged.
			ByteArray.Wrap(pinned.AddrOfPinnedObject(), data.Length, IntPtr.Zero).Dispose();
			pinned.Free();
			Assert.Equal(new byte[] { 1, 2, 3, 4, 5 }, data);
		}
	}
}
