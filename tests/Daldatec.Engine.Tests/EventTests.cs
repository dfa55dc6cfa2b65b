/*
 * Tests that native events reach managed handlers. Rows lists each per-object event as a native
 * class, an event name and a Fire function that makes the host raise it and returns a check for
 * the args. ForEachRow creates a native object per row, wraps it, finds the event by reflection
 * and runs a test body, gathering failures into one assert. The facts check delivery and removal,
 * null handlers, handlers surviving a disposed wrapper, throwing handlers and per-instance
 * handlers. Separate facts cover the static Log and Runtime events, whose sender is null.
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
	public class EventTests
	{
		/// <summary>Records every call; Handler makes a delegate of the event's own type.</summary>
		private sealed class Recorder
		{
			/// <summary>
			/// Each entry pairs the sender with the args, in call order.
			/// </summary>
			public readonly List<KeyValuePair<object, EventArgs>> Calls = new List<KeyValuePair<object, EventArgs>>();

			public void On(object sender, EventArgs args)
			{
				Calls.Add(new KeyValuePair<object, EventArgs>(sender, args));
			}

			public static void Throw(object sender, EventArgs args)
			{
				throw new InvalidOperationException("handler failed");
			}

			public Delegate Handler(EventInfo ev)
			{
				// Binding On to the event's own handler type lets one recorder serve every event,
				// whatever its delegate type.
				return Delegate.CreateDelegate(ev.EventHandlerType, this, typeof(Recorder).GetMethod("On"));
			}
		}

		/// <summary>A per-object event: the native class, the event, and the host call that fires it, which returns the check of the args.</summary>
		private sealed class Row
		{
			public string Class;
			public string Event;
			/// <summary>
			/// Fire raises the event on the given native object and returns a check for the args,
			/// so the check can compare against objects made while firing.
			/// </summary>
			public Func<IntPtr, Action<EventArgs>> Fire;

			public override string ToString()
			{
				return Class + "." + Event;
			}
		}

		/// <summary>
		/// Layers currently set disabled by the EnabledChanged row; the set is shared across calls
		/// so repeated fires alternate.
		/// </summary>
		private static readonly HashSet<IntPtr> disabledLayers_ = new HashSet<IntPtr>();

		private static Action<EventArgs> NotifyView(IntPtr view, string name)
		{
			EngineHost.NotifyView(view, name);
			return a => Assert.NotNull(a);
		}

		private static Action<EventArgs> Select(IntPtr tool)
		{
			// The tool is told of one id, (3, 4), at 10, 20 with multi-select on; the returned
			// check expects exactly those values back.
			IntPtr ids = EngineHost.CreateList(Class("CamIdCollection"), new Id(3, 4));
			EngineHost.NotifySelecting(tool, ids, 10, 20, true);
			return a =>
			{
				SelectingEventArgs s = (SelectingEventArgs)a;
				Assert.Equal(new[] { new Id(3, 4) }, s.Ids);
				Assert.Equal(new[] { 10, 20 }, new[] { s.X, s.Y });
				Assert.True(s.MultiSelect);
			};
		}

		private static Action<EventArgs> FeatureIs(IntPtr feature, Func<EventArgs, Feature> get)
		{
			return a => Assert.Equal(feature, get(a).NativePointer);
		}

		private static IEnumerable<Row> Rows()
		{
			string[,] view =
			{
				{ "Updating", "updating" }, { "Updated", "updated" }, { "CustomDrawBackground", "customDrawBackground" },
				{ "CustomDraw", "customDraw" }, { "DataReady", "dataReady" }, { "Idle", "idle" },
				{ "AreaChanged", "areaChanged" }, { "SelectionChanged", "selectionChanged" },
			};
			for (int i = 0; i < view.GetLength(0); i++)
			{
				string name = view[i, 1];
				// name is a fresh local each iteration, so each lambda raises its own notification
				// rather than the last one.
				yield return new Row { Class = "CamView", Event = view[i, 0], Fire = v => NotifyView(v, name) };
			}
			yield return new Row { Class = "CamView", Event = "Busy", Fire = v =>
			{
				IntPtr objects = EngineHost.CreateList(Class("CamEngineObjectCollection"));
				EngineHost.NotifyViewBusy(v, BusyThread.Background, objects);
				return a =>
				{
					Assert.Equal(BusyThread.Background, ((BusyEventArgs)a).BusyThread);
					Assert.Equal(objects, ((BusyEventArgs)a).BusyObjects.NativePointer);
				};
			} };
			yield return new Row { Class = "CamLayer", Event = "EnabledChanged", Fire = l =>
			{
				// Each fire flips the layer. On the first fire Remove fails, so the layer is
				// disabled and recorded; the next fire finds it, removes it and enables it. So two
				// fires in a row never set the same state.
				bool enable = disabledLayers_.Remove(l);
				if (!enable)
				{
					disabledLayers_.Add(l);
				}
				EngineHost.SetLayerEnabled(l, enable);
				return a => Assert.NotNull(a);
			} };
			yield return new Row { Class = "CamMemoryDataSet", Event = "FeatureInserted", Fire = d =>
			{
				IntPtr f = New("CamFeature");
				EngineHost.InsertFeature(d, f);
				return FeatureIs(f, a => ((MemoryDataSetEventArgs)a).Feature);
			} };
			yield return new Row { Class = "CamMemoryDataSet", Event = "FeatureChanged", Fire = d =>
			{
				IntPtr f = New("CamFeature");
				EngineHost.ChangeFeature(d, f);
				return FeatureIs(f, a => ((MemoryDataSetEventArgs)a).Feature);
			} };
			yield return new Row { Class = "CamMemoryDataSet", Event = "FeatureRemoved", Fire = d =>
			{
				IntPtr f = New("CamFeature");
				EngineHost.InsertFeature(d, f);
				// The feature is inserted first so there is something to remove.
				EngineHost.RemoveFeature(d, f);
				return FeatureIs(f, a => ((MemoryDataSetEventArgs)a).Feature);
			} };
			yield return new Row { Class = "CamStandardTool", Event = "Selecting", Fire = Select };
			yield return new Row { Class = "CamStandardTool", Event = "Interacting", Fire = t =>
			{
				IntPtr interactions = EngineHost.CreateList(Class("CamFeatureInteractionCollection"));
				EngineHost.NotifyInteracting(t, interactions, 5, 6);
				return a =>
				{
					InteractingEventArgs i = (InteractingEventArgs)a;
					Assert.Equal(interactions, i.FeatureInteractions.NativePointer);
					Assert.Equal(new[] { 5, 6 }, new[] { i.X, i.Y });
				};
			} };
			yield return new Row { Class = "CamStandardTool", Event = "Interacted", Fire = t =>
			{
				IntPtr features = EngineHost.CreateList(Class("CamFeatureCollection"), New("CamFeature"));
				EngineHost.NotifyInteracted(t, ToolInteraction.AddNode, features, 2, true);
				return a =>
				{
					InteractedEventArgs i = (InteractedEventArgs)a;
					Assert.Equal(ToolInteraction.AddNode, i.Interaction);
					Assert.Equal(features, i.Features.NativePointer);
					Assert.Equal(2, i.Node);
					Assert.True(i.Aborted);
				};
			} };
			yield return new Row { Class = "CamStandardTool3D", Event = "Selecting", Fire = Select };
			yield return new Row { Class = "CamInspectTool3D", Event = "Selecting", Fire = Select };
			yield return new Row { Class = "CamCreateTool", Event = "FeatureCreated", Fire = t =>
			{
				IntPtr f = New("CamFeature");
				EngineHost.NotifyFeatureCreated(t, f);
				return FeatureIs(f, a => ((FeatureCreatedEventArgs)a).Feature);
			} };
			yield return new Row { Class = "CamDrawable", Event = "FrameCompleted", Fire = d =>
			{
				EngineHost.NotifyFrameCompleted(d);
				return a => Assert.NotNull(a);
			} };
		}

		/// <summary>Runs the body for every row and fails with the rows that failed.</summary>
		private static void ForEachRow(Action<Row, IntPtr, EngineObject, EventInfo> body)
		{
			var failed = new List<string>();
			foreach (Row r in Rows())
			{
				// Each row gets a fresh native object and wrapper, so handlers from one row never
				// meet another.
				IntPtr ptr = New(r.Class);
				EngineObject w = Factory.CreateInstance(ptr);
				try
				{
					body(r, ptr, w, w.GetType().GetEvent(r.Event));
				}
				catch (Exception e)
				{
					// Reflection wraps an exception from a handler or accessor in
					// TargetInvocationException; the inner message is reported instead.
					failed.Add(r + ": " + (e is TargetInvocationException ? e.InnerException : e).Message);
				}
			}
			Assert.Empty(failed);
		}

		/// <summary>The sender wraps the same native object; it is the very wrapper where the class keeps one per object.</summary>
		private static void IsSender(EngineObject w, object sender)
		{
			EngineObject s = Assert.IsAssignableFrom<EngineObject>(sender);
			Assert.Equal(w.GetType(), s.GetType());
			Assert.Equal(w.NativePointer, s.NativePointer);
			// CreateInstance returning w itself means the class keeps one wrapper per object; only
			// then must the sender be that same instance.
			if (Factory.CreateInstance(w.NativePointer) == w)
			{
				Assert.Same(w, s);
			}
		}

		[Fact]
		public void EachObjectEventReachesItsHandlerWithTheWrapperAndTheArgsUntilRemoved()
		{
			ForEachRow((r, ptr, w, ev) =>
			{
				var rec = new Recorder();
				Delegate h = rec.Handler(ev);
				ev.AddEventHandler(w, h);

				// Firing with the handler attached must call it exactly once.
				Action<EventArgs> check = r.Fire(ptr);

				Assert.Single(rec.Calls);
				IsSender(w, rec.Calls[0].Key);
				check(rec.Calls[0].Value);

				ev.RemoveEventHandler(w, h);
				// After removal, a second fire must add no call.
				r.Fire(ptr);
				Assert.Single(rec.Calls);
			});
		}

		[Fact]
		public void LogAndRuntimeEventsReachTheirHandlersWithANullSenderUntilRemoved()
		{
			var log = new List<KeyValuePair<object, LogEventArgs>>();
			var status = new List<StatusChangedEventArgs>();
			var errors = new List<KeyValuePair<object, ErrorEventArgs>>();
			var senders = new List<object>();
			LogEventHandler onLog = (s, a) => log.Add(new KeyValuePair<object, LogEventArgs>(s, a));
			StatusChangedEventHandler onStatus = (s, a) => { senders.Add(s); status.Add(a); };
			ErrorEventHandler onError = (s, a) => errors.Add(new KeyValuePair<object, ErrorEventArgs>(s, a));
			Log.MessageWritten += onLog;
			Runtime.StatusChanged += onStatus;
			Runtime.Error += onError;

			EngineHost.WriteLogMessage(LogLevel.Warning, "kö på väg");
			// A fraction of 0.42 is expected as 42 percent; the -1 in the second report is
			// expected to mark the percent as not valid.
			EngineHost.ReportStatus(7, "Loading", 0.42, false);
			EngineHost.ReportStatus(7, "Loaded", -1, true);
			EngineHost.ReportError("disk full");

			Log.MessageWritten -= onLog;
			Runtime.StatusChanged -= onStatus;
			Runtime.Error -= onError;
			// These fire after removal and must reach no handler, so each list keeps only the
			// earlier calls.
			EngineHost.WriteLogMessage(LogLevel.Warning, "unheard");
			EngineHost.ReportStatus(8, "unheard", 0.5, false);
			EngineHost.ReportError("unheard");

			Assert.Single(log);
			Assert.Null(log[0].Key);
			Assert.Equal(LogLevel.Warning, log[0].Value.LogLevel);
			Assert.Equal("kö på väg", log[0].Value.Message);

			Assert.Equal(new object[] { null, null }, senders);
			Assert.Equal(new[] { 7, 7 }, new[] { status[0].Id, status[1].Id });
			Assert.Equal(new[] { "Loading", "Loaded" }, new[] { status[0].Message, status[1].Message });
			Assert.Equal(42, status[0].PercentComplete);
			Assert.Equal(new[] { true, false }, new[] { status[0].IsPercentCompleteValid, status[1].IsPercentCompleteValid });
			Assert.Equal(new[] { false, true }, new[] { status[0].IsLast, status[1].IsLast });

			Assert.Single(errors);
			Assert.Null(errors[0].Key);
			Assert.Equal("disk full", errors[0].Value.Message);
		}

		[Fact]
		public void NullHandlersThrowArgumentNullException()
		{
			ForEachRow((r, ptr, w, ev) =>
			{
				foreach (MethodInfo m in new[] { ev.GetAddMethod(), ev.GetRemoveMethod() })
				{
					// Accessors are invoked through reflection, so the ArgumentNullException
					// arrives wrapped in TargetInvocationException.
					TargetInvocationException e = Assert.Throws<TargetInvocationException>(() => m.Invoke(w, new object[] { null }));
					Assert.IsType<ArgumentNullException>(e.InnerException);
				}
			});
			Assert.Throws<ArgumentNullException>(() => Log.MessageWritten += null);
			Assert.Throws<ArgumentNullException>(() => Log.MessageWritten -= null);
			Assert.Throws<ArgumentNullException>(() => Runtime.StatusChanged += null);
			Assert.Throws<ArgumentNullException>(() => Runtime.StatusChanged -= null);
			Assert.Throws<ArgumentNullException>(() => Runtime.Error += null);
			Assert.Throws<ArgumentNullException>(() => Runtime.Error -= null);
		}

		[Fact]
		public void AHandlerAddedOnADisposedWrapperFiresOnceForTheNextWrapperAndIsRemovedThroughIt()
		{
			ForEachRow((r, ptr, w, ev) =>
			{
				var rec = new Recorder();
				Delegate h = rec.Handler(ev);
				ev.AddEventHandler(w, h);
				// The handler is added before Dispose and is expected to be delivered through the
				// next wrapper made for the same pointer.
				w.Dispose();
				EngineObject again = Factory.CreateInstance(ptr);
				Assert.NotSame(w, again);

				r.Fire(ptr);
				Assert.Single(rec.Calls);
				IsSender(again, rec.Calls[0].Key);
				// Where the class keeps one wrapper per object, the handler is back on that wrapper
				// itself (RestoreEvents), so its raise_ reaches it too.
				int calls = 1;
				if (Factory.CreateInstance(ptr) == again)
				{
					again.GetType().GetMethod("raise_" + r.Event).Invoke(again, new object[] { again, rec.Calls[0].Value });
					Assert.Equal(++calls, rec.Calls.Count);
				}

				ev.RemoveEventHandler(again, h);
				r.Fire(ptr);
				// Removing through the new wrapper must stop delivery, so the count stays where it
				// was.
				Assert.Equal(calls, rec.Calls.Count);
			});
		}

		[Fact]
		public void AThrowingHandlerDoesNotStopTheNativeSide()
		{
			ForEachRow((r, ptr, w, ev) =>
			{
				// A handler that always throws; the row is recorded as failed if the exception
				// escapes the native call made in Fire.
				ev.AddEventHandler(w, Delegate.CreateDelegate(ev.EventHandlerType, typeof(Recorder).GetMethod("Throw")));
				r.Fire(ptr);
			});

			LogEventHandler onLog = (s, a) => { throw new InvalidOperationException(); };
			StatusChangedEventHandler onStatus = (s, a) => { throw new InvalidOperationException(); };
			ErrorEventHandler onError = (s, a) => { throw new InvalidOperationException(); };
			Log.MessageWritten += onLog;
			Runtime.StatusChanged += onStatus;
			Runtime.Error += onError;
			try
			{
				EngineHost.WriteLogMessage(LogLevel.Error, "x");
				EngineHost.ReportStatus(1, "x", 0.5, false);
				EngineHost.ReportError("x");
			}
			finally
			{
				Log.MessageWritten -= onLog;
				Runtime.StatusChanged -= onStatus;
				Runtime.Error -= onError;
			}

			// An update goes on to its later notifications after an Updating handler throws.
			View view = (View)Factory.CreateInstance(New("CamView"));
			int updated = 0;
			view.Updating += (s, a) => { throw new InvalidOperationException(); };
			view.Updated += (s, a) => updated++;
			view.Update();
			Assert.Equal(1, updated);
		}

		[Fact]
		public void TwoLayersOfOneClassKeepSeparateEnabledChangedHandlers()
		{
			IntPtr p1 = New("CamLayer");
			IntPtr p2 = New("CamLayer");
			Layer l1 = (Layer)Factory.CreateInstance(p1);
			Layer l2 = (Layer)Factory.CreateInstance(p2);
			var heard = new List<string>();
			l1.EnabledChanged += (s, a) => heard.Add("1");
			l2.EnabledChanged += (s, a) => heard.Add("2");

			// Disabling p1 reaches only l1; p2 is set twice, false then true, and each change
			// reaches only l2, giving 1, 2, 2.
			EngineHost.SetLayerEnabled(p1, false);
			EngineHost.SetLayerEnabled(p2, false);
			EngineHost.SetLayerEnabled(p2, true);

			Assert.Equal(new[] { "1", "2", "2" }, heard);
		}
	}
}
