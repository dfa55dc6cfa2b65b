/*
 * Tests for MapControl that feed it synthetic input and check the events, cursor, capture,
 * reference counts and tool calls that result. TestMap calls the control's protected input
 * handlers directly and reads its private cursor array by reflection. Create and NewView build a
 * software-rendered CamView that the test owns, and each test connects it to a map, sometimes with
 * a tool. ThrowingTool and RecordingAdapter are minimal tools that let the tests see how errors
 * and Win32-style messages reach a tool.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Daldatec.Engine;
using Daldatec.Engine.Forms;
using Daldatec.Internal.Engine;
using Xunit;
using static Daldatec.Engine.Tests.Host;
using View = Daldatec.Engine.View;

// Global, so Tool.OnStateChanged's walk up to the first Daldatec.Engine.* type reaches MapControl.
public class TestMap : MapControl
{
	/// <summary>
	/// Down, Drag and Up all use the left button at client coordinates; Down and Up pass a click
	/// count of 1 and Drag passes 0.
	/// </summary>
	public void Down(int x, int y) { OnMouseDown(new MouseEventArgs(System.Windows.Forms.MouseButtons.Left, 1, x, y, 0)); }
	public void Drag(int x, int y) { OnMouseMove(new MouseEventArgs(System.Windows.Forms.MouseButtons.Left, 0, x, y, 0)); }
	public void Up(int x, int y) { OnMouseUp(new MouseEventArgs(System.Windows.Forms.MouseButtons.Left, 1, x, y, 0)); }
	public void Key(Keys key) { OnKeyDown(new KeyEventArgs(key)); }

	public System.Windows.Forms.Cursor Embedded(int id)
	{
		// GetField returns null if cursors_ is renamed, so this line then throws
		// NullReferenceException instead of returning a cursor.
		return ((System.Windows.Forms.Cursor[])typeof(MapControl).GetField("cursors_", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(this))[id];
	}
}

namespace Daldatec.Engine.Tests
{
	public class MapControlTests
	{
		/// <summary>A new native object of the class and its wrapper, which holds the only reference.</summary>
		private static EngineObject Create(string className)
		{
			EngineObject wrapper = Wrap<EngineObject>(className);
			// Without this release the count would stay above zero after the control disposes an
			// owned view, and the ownership test's check for 0 would fail.
			EngineHost.Release(wrapper.NativePointer);
			return wrapper;
		}

		private static View NewView(Color background)
		{
			View view = (View)Create("CamView");
			// A zero window handle with the software renderer is enough here, because the control
			// supplies its own window once connected.
			WindowDrawable drawable = new WindowDrawable(IntPtr.Zero, Renderer.Software);
			drawable.Background = background;
			view.Drawable = drawable;
			return view;
		}

		/// <summary>
		/// Only OnMouseDown fails, and it throws the same stored instance, so a test can match the
		/// thrown or reported exception by reference.
		/// </summary>
		private sealed class ThrowingTool : ITool
		{
			public readonly Exception Thrown = new InvalidOperationException("tool failed");
			public bool IsActive() { return false; }
			public void OnConnect(object control, View view) { }
			public void OnDisconnect() { }
			public bool OnKeyDown(int key, bool shift, bool ctrl, bool alt) { return false; }
			public bool OnKeyUp(int key, bool shift, bool ctrl, bool alt) { return false; }
			public bool OnMouseDoubleClick(MouseButtons button, int x, int y, bool shift, bool ctrl, bool alt) { return false; }
			public bool OnMouseDown(MouseButtons button, int x, int y, bool shift, bool ctrl, bool alt) { throw Thrown; }
			public bool OnMouseMove(MouseButtons button, int x, int y, bool shift, bool ctrl, bool alt) { return false; }
			public bool OnMouseUp(MouseButtons button, int x, int y, bool shift, bool ctrl, bool alt) { return false; }
			public bool OnMouseWheel(int delta, int x, int y, bool shift, bool ctrl, bool alt) { return false; }
			public bool OnTimer(int deltaTime) { return false; }
		}

		/// <summary>
		/// Each call is logged with its message, wParam and lParam in hex and reports the input as
		/// handled, so the test can compare the exact sequence.
		/// </summary>
		private sealed class RecordingAdapter : Engine4ToolAdapter
		{
			public readonly List<string> Calls = new List<string>();
			public object Control;

			public override bool StartManipulation(object control, int msg, int wParam, int lParam)
			{
				Control = control;
				Calls.Add(string.Format("Start {0:X} {1:X} {2:X}", msg, wParam, lParam));
				return true;
			}

			public override bool Manipulate(int msg, int wParam, int lParam)
			{
				Calls.Add(string.Format("Manipulate {0:X} {1:X} {2:X}", msg, wParam, lParam));
				return true;
			}

			public override void EndManipulation(bool aborted, int msg, int wParam, int lParam)
			{
				Calls.Add("End");
			}
		}

		[Fact]
		public void PaintingAfterConnectDataReadyAndResizeRaisesTheUpdateEventsAndShowsTheBackground()
		{
			Color blue = Color.FromArgb(0, 0, 255);
			using (Form form = new Form())
			{
				TestMap map = new TestMap();
				map.Size = new Size(200, 150);
				form.Controls.Add(map);
				form.Show();
				// The form is shown and its messages are pumped before any handler is attached, so
				// events from the first layout are not counted.
				Application.DoEvents();
				var events = new List<string>();
				map.Updating += (s, e) => events.Add("Updating");
				map.CustomDrawBackground += (s, e) => events.Add("CustomDrawBackground");
				map.CustomDraw += (s, e) => events.Add("CustomDraw");
				map.Updated += (s, e) => events.Add("Updated");
				// Connecting, a dataReady notice plus Update, and a resize are each expected to
				// raise this full sequence once.
				string[] update = { "Updating", "CustomDrawBackground", "CustomDraw", "Updated" };
				View view = NewView(blue);

				map.View = view;
				Application.DoEvents();
				Assert.Equal(update, events);

				events.Clear();
				EngineHost.NotifyView(view.NativePointer, "dataReady");
				map.Update();
				Assert.Equal(update, events);

				events.Clear();
				// The resize's events are asserted before DoEvents, so they must be raised
				// synchronously by setting Size.
				map.Size = new Size(220, 160);
				Assert.Equal(update, events);

				Application.DoEvents();
				using (Bitmap shot = new Bitmap(1, 1))
				using (Graphics g = Graphics.FromImage(shot))
				{
					// A screen pixel near the control's centre must show the drawable's blue
					// background, so the window has to be visible and not covered.
					g.CopyFromScreen(map.PointToScreen(new System.Drawing.Point(100, 75)), System.Drawing.Point.Empty, new Size(1, 1));
					Assert.Equal(blue.ToArgb(), shot.GetPixel(0, 0).ToArgb());
				}
				map.View = null;
			}
		}

		[Fact]
		public void TheStandardToolTurnsAClickIntoSelectingAndADragIntoInteractingAndInteracted()
		{
			using (TestMap map = new TestMap())
			{
				StandardTool tool = (StandardTool)Create("CamStandardTool");
				var events = new List<string>();
				tool.Selecting += (s, e) => events.Add("Selecting " + e.X + "," + e.Y);
				tool.Interacting += (s, e) => events.Add("Interacting " + e.X + "," + e.Y);
				tool.Interacted += (s, e) => events.Add("Interacted " + e.Interaction + " " + e.Aborted);
				map.View = NewView(Color.Blue);
				map.Tool = tool;

				// With no movement between down and up, the click counts as a selection at
				// (10,20), and the control holds capture only while the button is down.
				map.Down(10, 20);
				Assert.True(map.Capture);
				map.Up(10, 20);
				Assert.False(map.Capture);
				Assert.Equal(new[] { "Selecting 10,20" }, events);

				events.Clear();
				map.Down(10, 20);
				map.Drag(30, 40);
				map.Up(30, 40);
				// After a drag, Interacting reports the end point (30,40) and Interacted reports a
				// MoveFeature that was not aborted.
				Assert.Equal(new[] { "Interacting 30,40", "Interacted MoveFeature False" }, events);
				// The tool is detached from the control before it is disposed.
				map.Tool = null;
				tool.Dispose();
			}
		}

		[Fact]
		public void ToolStateChangesSetTheControlsCursorFromTheEmbeddedCursors()
		{
			using (TestMap map = new TestMap())
			{
				StandardTool tool = (StandardTool)Create("CamStandardTool");
				map.View = NewView(Color.Blue);

				// Connecting the tool sets cursor 0; dragging switches to cursor 2 and releasing
				// the button switches back to 0.
				map.Tool = tool;
				Assert.NotNull(map.Embedded(0));
				Assert.Same(map.Embedded(0), map.Cursor);

				map.Down(10, 20);
				map.Drag(30, 40);
				Assert.NotNull(map.Embedded(2));
				Assert.Same(map.Embedded(2), map.Cursor);
				map.Up(30, 40);
				Assert.Same(map.Embedded(0), map.Cursor);
				map.Tool = null;
				tool.Dispose();
			}
		}

		[Fact]
		public void SettingViewToNullDisconnectsAndDisposesTheViewOnlyWhenTheControlOwnsIt()
		{
			using (TestMap map = new TestMap())
			{
				View owned = NewView(Color.Blue);
				IntPtr ownedPtr = owned.NativePointer;
				map.View = owned;
				// By default the control owns the view, so clearing View both disconnects and
				// disposes it, which leaves a reference count of 0.
				Assert.True(map.IsConnected);

				map.View = null;
				Assert.False(map.IsConnected);
				Assert.Equal(0, EngineHost.ReferenceCount(ownedPtr));

				View kept = NewView(Color.Blue);
				IntPtr original = kept.Drawable.NativePointer;
				// With application ownership, connecting swaps in a different drawable, and
				// disconnecting puts the original back and keeps the view alive.
				map.ViewOwnership = ViewOwnership.Application;
				map.View = kept;
				Assert.NotEqual(original, kept.Drawable.NativePointer);

				map.View = null;
				Assert.False(map.IsConnected);
				// The one remaining reference is the test's own wrapper, which it disposes next.
				Assert.Equal(1, EngineHost.ReferenceCount(kept.NativePointer));
				Assert.Equal(original, kept.Drawable.NativePointer);
				kept.Dispose();
			}
		}

		[Fact]
		public void AnUpdateTimerIntervalOfZeroThrows()
		{
			using (TestMap map = new TestMap())
			{
				Assert.Throws<Exception>(() => map.UpdateTimerInterval = 0);
				// The failed set leaves the interval at 20.
				Assert.Equal(20, map.UpdateTimerInterval);
			}
		}

		[Fact]
		public void AToolErrorIsThrownWithNoErrorHandlerAndReportedToOne()
		{
			using (TestMap map = new TestMap())
			{
				ThrowingTool tool = new ThrowingTool();
				map.View = NewView(Color.Blue);
				map.Tool = tool;

				// With no Error handler the tool's exception is rethrown wrapped, with the
				// original as InnerException; with a handler it is only reported.
				Exception e = Assert.Throws<Exception>(() => map.Down(10, 20));
				Assert.Same(tool.Thrown, e.InnerException);

				var reported = new List<Exception>();
				map.Error += (s, a) => reported.Add(a.Exception);
				map.Down(10, 20);
				Assert.Equal(new[] { tool.Thrown }, reported);
			}
		}

		[Fact]
		public void AnEngine4ToolAdapterReceivesWin32MessagesForAClickAndAKey()
		{
			using (TestMap map = new TestMap())
			{
				RecordingAdapter tool = new RecordingAdapter();
				map.View = NewView(Color.Blue);
				map.Tool = tool;

				map.Down(10, 20);
				map.Up(10, 20);
				map.Key(Keys.A);

				Assert.Same(map, tool.Control);
				// Worked values: lParam 14000A packs y=0x14 (20) in the high word and x=0xA (10)
				// in the low word; 201 and 202 are the left-button down and up messages, wParam 1
				// is the left-button flag, 100 is key-down and 41 is the key code of A. The first
				// down is passed to StartManipulation and then again to Manipulate, and nothing
				// ends the manipulation.
				Assert.Equal(new[] {
					"Start 201 1 14000A",
					"Manipulate 201 1 14000A",
					"Manipulate 202 0 14000A",
					"Manipulate 100 41 0" }, tool.Calls);
			}
		}
	}
}
