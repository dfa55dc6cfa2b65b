/*
 * Hosts an engine View inside a WinForms control: connecting a View swaps its Drawable for a
 * WindowDrawable bound to this control's window handle and keeps the View's own Drawable so it can
 * be restored or disposed on disconnect. Mouse and keyboard input is forwarded to the active
 * ITool, and the View's events are re-raised from the control with the control as sender. Redraws
 * come from three places, OnPaint, resizing and an optional one-shot timer that restarts itself
 * each tick, and they coordinate through a lock-guarded full-update flag that decides between
 * View.Update and View.Refresh. Exceptions in handlers go to the Error event and are rethrown
 * wrapped when no Error handler is attached.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Threading;
using System.Windows.Forms;
using System.Timers;
using Daldatec.Engine;

namespace Daldatec.Engine.Forms
{
	/// <summary>
	/// A UserControl that displays a Daldatec View with a Window Drawable.
	/// </summary>
	[ToolboxBitmap(typeof(resfinder), "MapControl.ico")]
	public class MapControl : UserControl
	{
		/// <summary>
		/// The connected View; it is only set once ConnectView has installed a WindowDrawable, so
		/// IsConnected also implies that drawable is non-null.
		/// </summary>
		private View view;
		/// <summary>
		/// The WindowDrawable created for this control's handle; it is always disposed on
		/// disconnect, whatever the ownership.
		/// </summary>
		private Drawable drawable;
		/// <summary>
		/// The Drawable the View had before connection; it is disposed along with the View or
		/// handed back to it, depending on ViewOwnership.
		/// </summary>
		private Drawable originalDrawable;
		private ITool tool;
		private bool connected;
		private System.Timers.Timer updateTimer;
		/// <summary>
		/// Time of the previous timer tick, reset when the timer is enabled so the first delta is
		/// measured from that moment.
		/// </summary>
		private DateTime lastTimerTime;
		/// <summary>
		/// Milliseconds since the previous tick, passed to the tool's OnTimer.
		/// </summary>
		private int lastDeltaTime;
		private bool updateTimerEnabled;
		private int updateTimerInterval;
		/// <summary>
		/// Decides in DisconnectView whether the control disposes the View and its original
		/// Drawable or returns the Drawable to the View.
		/// </summary>
		private ViewOwnership viewOwnership;

		/// <summary>
		/// Occurs when the MapControl has called Updating after updating the view.
		/// </summary>
		public event System.EventHandler Updating = delegate
		{
		};

		protected void raise_Updating(System.Object sender, EventArgs e)
		{
			// Copying to a local first means a handler removed on another thread between the check
			// and the call cannot leave a null delegate to invoke.
			System.EventHandler handler = Updating;
			if (handler != null) handler(sender, e);
		}

		/// <summary>
		/// Occurs when the MapControl has called Updated after the view has been updated.
		/// </summary>
		public event System.EventHandler Updated = delegate
		{
		};

		protected void raise_Updated(System.Object sender, EventArgs e)
		{
			System.EventHandler handler = Updated;
			if (handler != null) handler(sender, e);
		}

		/// <summary>
		/// Occurs when the background of the view should be drawn.
		/// </summary>
		public event System.EventHandler CustomDrawBackground = delegate
		{
		};

		protected void raise_CustomDrawBackground(System.Object sender, EventArgs e)
		{
			System.EventHandler handler = CustomDrawBackground;
			if (handler != null) handler(sender, e);
		}

		/// <summary>
		/// Occurs when the view should be drawn. 
		/// </summary>
		public event System.EventHandler CustomDraw = delegate
		{
		};

		protected void raise_CustomDraw(System.Object sender, EventArgs e)
		{
			System.EventHandler handler = CustomDraw;
			if (handler != null) handler(sender, e);
		}

		/// <summary>
		/// Occurs when the visible area of the view has changed.
		/// </summary>
		public event System.EventHandler AreaChanged = delegate
		{
		};

		protected void raise_AreaChanged(System.Object sender, EventArgs e)
		{
			System.EventHandler handler = AreaChanged;
			if (handler != null) handler(sender, e);
		}

		/// <summary>
		/// Occurs when the selection of features in the view has been changed.
		/// </summary>
		public event System.EventHandler SelectionChanged = delegate
		{
		};

		protected void raise_SelectionChanged(System.Object sender, EventArgs e)
		{
			System.EventHandler handler = SelectionChanged;
			if (handler != null) handler(sender, e);
		}

		/// <summary>
		/// Occurs when the view or active tool has time for extra processing.
		/// </summary>
		public event System.EventHandler Idle = delegate
		{
		};

		protected void raise_Idle(System.Object sender, EventArgs e)
		{
			System.EventHandler handler = Idle;
			if (handler != null) handler(sender, e);
		}

		/// <summary>
		/// Occurs when the view or active tool is busy.
		/// </summary>
		public event BusyEventHandler Busy = delegate
		{
		};

		protected void raise_Busy(System.Object sender, BusyEventArgs e)
		{
			BusyEventHandler handler = Busy;
			if (handler != null) handler(sender, e);
		}

		/// <summary>
		/// Occurs when an error has occurred.
		/// </summary> 
		public event ErrorEventHandler Error;

		public void raise_Error(System.Object sender, ErrorEventArgs e)
		{
			ErrorEventHandler handler = Error;
			if (handler != null) handler(sender, e);
		}

		/// <summary>
		/// Cursor cache indexed by cursor number, filled lazily by SetCursor and grown on demand by
		/// both cursor methods.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private System.Windows.Forms.Cursor[] cursors_;

		/// <summary>
		/// When true, the next paint calls View.Update instead of View.Refresh; it is read and
		/// cleared through GetAndResetFullUpdate.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool fullUpdate_;
		/// <summary>
		/// Lock object guarding fullUpdate_, which the DataReady handler and the painting code both
		/// touch.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private object syncFullUpdate_;

		/// <summary>
		/// Initializes a new instance of the MapControl class.
		/// </summary>
		public MapControl()
		{
			bool initDone = false;

			try
			{
				InitializeComponent();
				InitializeMapControl();
				initDone = true;
			}
			finally
			{
				if (!initDone)
				{
					// If either initializer throws, the base control is disposed before the
					// exception leaves the constructor, so a half-built control does not keep its
					// resources.
					base.Dispose(true);
				}
			}
		}

		/// <summary>
		/// Tears down in order: the timer is stopped before being disposed so no further Elapsed
		/// call arrives, then designer components are disposed, then the tool reference is dropped,
		/// and finally the View is disconnected according to ViewOwnership.
		/// </summary>
		private void ReleaseResources()
		{
			System.Timers.Timer oldUpdateTimer = updateTimer;

			if (oldUpdateTimer != null)
			{
				oldUpdateTimer.Enabled = false;

				System.IDisposable d = updateTimer;
				if (d != null)
				{
					d.Dispose();
				}

				updateTimer = null;
			}

			System.ComponentModel.Container oldComponents = components;

			if (oldComponents != null)
			{
				oldComponents.Dispose();
				components = null;
			}

			if (tool != null)
			{
				tool = null;
			}

			DisconnectView();
		}

		/// <summary>
		/// Returns true if the MapControl is connected to a View.
		/// </summary>
		[Browsable(false)]
		public Boolean IsConnected
		{
			get
			{
				return view != null;
			}
		}

		/// <summary>
		/// Gets or sets the View connected to the MapControl.
		/// </summary>
		[Browsable(false)]
		public View View
		{
			get { return view; }
			set
			{
				try
				{
					// Assigning the same View is a no-op; otherwise the current tool is kept and
					// moved across. It is disconnected from the old View and reconnected to the
					// new one, so OnDisconnect and OnConnect bracket the swap.
					if (view != value)
					{
						ITool newTool = Tool;
						DisconnectTool();

						DisconnectView();

						// Setting null only disconnects; the tool field keeps its old value but is
						// not connected to anything until a View is set again.
						if (value != null)
						{
							ConnectView(value);
							ConnectTool(newTool);
						}
					}
				}
				catch (Exception e)
				{
					RaiseErrorEvent(e);
				}
			}
		}

		/// <summary>
		/// Gets or sets the active tool.
		/// </summary>
		[Browsable(false)]
		public ITool Tool
		{
			get { return tool; }
			set
			{
				// OnDisconnect runs on the old tool and OnConnect on the new one only while a View
				// is connected; without a View the tool is just stored and connected later by the
				// View setter.
				if (tool != value)
				{
					try
					{
						DisconnectTool();
						ConnectTool(value);
					}
					catch (Exception e)
					{
						RaiseErrorEvent(e);
					}

				}
			}
		}

		/// <summary>
		/// Enables or disables a timer that updates the MapControl.
		/// </summary>
		[DefaultValue(false)]
		[Description("Determines whether the MapControl is updated by a timer.")]
		public Boolean UpdateTimerEnabled
		{
			get { return updateTimerEnabled; }
			set
			{
				// Restores the configured interval, because each timer tick may have shortened it
				// to make up for time spent updating.
				updateTimer.Interval = updateTimerInterval;
				updateTimerEnabled = value;
				updateTimer.Enabled = value;
				// Resets the reference time so the first tick's delta does not include the time
				// the timer was off.
				lastTimerTime = DateTime.Now;
			}
		}

		/// <summary>
		///  Gets or sets the timer interval in ms.
		/// </summary>
		[Description("The interval of the update timer in milliseconds.")]
		[DefaultValue(20)]
		public Int32 UpdateTimerInterval
		{
			get { return updateTimerInterval; }
			set
			{
				// Zero or negative intervals are rejected; a valid value takes effect on the timer
				// immediately, even while it is running.
				if (value <= 0)
				{
					throw new Exception("UpdateTimerInterval must be greater than zero.");
				}
				else
				{
					updateTimerInterval = value;
					updateTimer.Interval = value;

				}
			}
		}

		/// <summary>
		/// Gets or sets the ownership of the connected View.
		/// </summary>
		[Description("The ownership of the connected View.")]
		[DefaultValue(Daldatec.Engine.ViewOwnership.MapControl)]
		public ViewOwnership ViewOwnership
		{
			get { return viewOwnership; }
			set
			{
				viewOwnership = value;
			}
		}

		/// <summary>
		/// Updates the view that is connected to the MapControl.
		/// </summary>
		public void UpdateView()
		{
			try
			{
				// Nothing happens without a View or while the View has updates disabled; a direct
				// update clears the full-update flag since the View is being fully updated now.
				if (IsConnected && view.UpdateEnabled)
				{
					SetFullUpdate(false);
					view.Update();
				}
			}
			catch (Exception e)
			{
				RaiseErrorEvent(e);
			}
		}

		/// <summary>
		/// Sets the specific cursor in the MapControl to specifieid cursor.
		/// </summary>
		public void SetCustomCursor(Cursor cursor, System.Windows.Forms.Cursor handle)
		{
			// The cache must hold index cursor, so it needs length cursor + 1; for example, cursor
			// value 12 with a 10-slot array grows it to 13 slots.
			Cursor c0 = cursor + 1;
			if (cursors_.Length < ((int)c0))
			{
				Array.Resize(ref cursors_, (int)c0);
			}
			cursors_[(int)cursor] = handle;
		}

		/// <summary>
		/// Processes Windows messages.
		/// </summary>
		[SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.UnmanagedCode)]
		protected override void WndProc(ref Message msg)
		{
			base.WndProc(ref msg);
		}

		/// <summary>
		/// Arrow keys are reported as input keys so they reach OnKeyDown and the tool, instead of
		/// being used by WinForms for focus navigation.
		/// </summary>
		protected override bool IsInputKey(Keys keyData)
		{
			switch (keyData)
			{
				case Keys.Right:
				case Keys.Left:
				case Keys.Up:
				case Keys.Down: return true;
			}
			return base.IsInputKey(keyData);
		}

		/// <summary>
		/// Overridden to send mouse messages to the MapControl.
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs args)
		{
			base.OnMouseDown(args);

			// Input is forwarded only when both a tool and a View are present; the modifier state
			// is read from Control.ModifierKeys when the event runs, not from the event args.
			if (tool != null && view != null)
			{
				try
				{
					// A second click of a double click is routed to the tool's OnMouseDoubleClick
					// instead of OnMouseDown, so the tool sees down, then double-click, for such a
					// pair.
					if (args.Clicks == 2)
					{
						bool controlPressed = ((Control.ModifierKeys & Keys.Alt) == Keys.Alt) ? true : false;
						bool altPressed = ((Control.ModifierKeys & Keys.Control) == Keys.Control) ? true : false;
						bool shiftPressed = ((Control.ModifierKeys & Keys.Shift) == Keys.Shift) ? true : false;

						tool.OnMouseDoubleClick(ToolHelper.ToEngine(args.Button),
							(Int32)args.X, (Int32)args.Y, shiftPressed, altPressed, controlPressed);
					}
					else
					{
						Boolean controlPressed = ((Control.ModifierKeys & Keys.Alt) == Keys.Alt) ? true : false;
						Boolean altPressed = ((Control.ModifierKeys & Keys.Control) == Keys.Control) ? true : false;
						Boolean shiftPressed = ((Control.ModifierKeys & Keys.Shift) == Keys.Shift) ? true : false;

						tool.OnMouseDown(ToolHelper.ToEngine(args.Button),
							(Int32)args.X, (Int32)args.Y, shiftPressed, altPressed, controlPressed);
					}
				}
				catch (Exception e)
				{
					RaiseErrorEvent(e);
				}

			}
		}

		/// <summary>
		/// Overridden to send mouse messages to the MapControl.
		/// </summary>
		protected override void OnMouseMove(MouseEventArgs args)
		{
			base.OnMouseMove(args);

			if (tool != null && view != null)
			{
				try
				{
					Boolean controlPressed = ((Control.ModifierKeys & Keys.Alt) == Keys.Alt) ? true : false;
					Boolean altPressed = ((Control.ModifierKeys & Keys.Control) == Keys.Control) ? true : false;
					Boolean shiftPressed = ((Control.ModifierKeys & Keys.Shift) == Keys.Shift) ? true : false;

					tool.OnMouseMove(ToolHelper.ToEngine(args.Button),
						(Int32)args.X, (Int32)args.Y, shiftPressed, altPressed, controlPressed);
				}
				catch (Exception e)
				{
					RaiseErrorEvent(e);
				}

			}
		}

		/// <summary>
		/// Overridden to send mouse messages to the MapControl.
		/// </summary>
		protected override void OnMouseUp(MouseEventArgs args)
		{
			base.OnMouseUp(args);

			if (tool != null && view != null)
			{
				try
				{
					Boolean controlPressed = ((Control.ModifierKeys & Keys.Alt) == Keys.Alt) ? true : false;
					Boolean altPressed = ((Control.ModifierKeys & Keys.Control) == Keys.Control) ? true : false;
					Boolean shiftPressed = ((Control.ModifierKeys & Keys.Shift) == Keys.Shift) ? true : false;

					tool.OnMouseUp(ToolHelper.ToEngine(args.Button),
						(Int32)args.X, (Int32)args.Y, shiftPressed, altPressed, controlPressed);
				}
				catch (Exception e)
				{
					RaiseErrorEvent(e);
				}

			}
		}

		/// <summary>
		/// Overridden to send mouse messages to the MapControl.
		/// </summary>
		protected override void OnMouseWheel(MouseEventArgs args)
		{
			base.OnMouseWheel(args);

			if (tool != null && view != null)
			{
				try
				{
					Boolean controlPressed = ((Control.ModifierKeys & Keys.Alt) == Keys.Alt) ? true : false;
					Boolean altPressed = ((Control.ModifierKeys & Keys.Control) == Keys.Control) ? true : false;
					Boolean shiftPressed = ((Control.ModifierKeys & Keys.Shift) == Keys.Shift) ? true : false;

					// The wheel Delta is passed as is, in the platform's units, typically
					// multiples of 120 per notch.
					tool.OnMouseWheel(args.Delta, args.X, args.Y, shiftPressed, altPressed, controlPressed);
				}
				catch (Exception e)
				{
					RaiseErrorEvent(e);
				}

			}
		}

		/// <summary>
		/// Overridden to send keyboard messages to the MapControl.
		/// </summary>
		protected override void OnKeyDown(KeyEventArgs args)
		{
			base.OnKeyDown(args);

			if (tool != null && view != null)
			{
				try
				{
					// The tool's return value marks the key as handled, which stops further
					// WinForms processing of that key.
					if (tool.OnKeyDown((Int32)args.KeyCode, args.Shift, args.Control, args.Alt))
					{
						args.Handled = true;
					}
				}
				catch (Exception e)
				{
					RaiseErrorEvent(e);
				}

			}
		}

		/// <summary>
		/// Overridden to send keyboard messages to the MapControl.
		/// </summary>
		protected override void OnKeyUp(KeyEventArgs args)
		{
			base.OnKeyUp(args);

			if (tool != null && view != null)
			{
				try
				{
					if (tool.OnKeyUp((Int32)args.KeyCode, args.Shift, args.Control, args.Alt))
					{
						args.Handled = true;
					}
				}
				catch (Exception e)
				{
					RaiseErrorEvent(e);
				}

			}
		}

		/// <summary>
		/// Overridden to handle background painting when the MapControl is not connected to a View.
		/// In this case, this method uses the OnPaintBackground method defined in the base class.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs args)
		{
			// While connected, the background is not erased here; the View paints the whole
			// surface through its WindowDrawable in OnPaint.
			if (!IsConnected)
			{
				base.OnPaintBackground(args);
			}
		}

		/// <summary>
		/// Redraws the View.
		/// </summary>
		protected override void OnPaint(PaintEventArgs args)
		{
			try
			{
				if (this.IsConnected && this.view.UpdateEnabled)
				{
					// A pending full update, from new data or a resize while updates were
					// disabled, forces View.Update; otherwise only View.Refresh is called to
					// redraw what the View already has.
					if (GetAndResetFullUpdate())
					{
						view.Update();
					}
					else
					{
						view.Refresh();
					}
				}
			}
			catch (Exception e)
			{
				RaiseErrorEvent(e);
			}

		}

		/// <summary>
		/// Updates the drawable size if the MapControl has been resized.
		/// </summary>
		protected override void OnSizeChanged(System.EventArgs args)
		{
			try
			{
				if (IsConnected)
				{
					// The WindowDrawable is resized to the new client size first, so the following
					// update renders at the right size.
					drawable.AdjustSize();
					if (view.UpdateEnabled)
					{
						SetFullUpdate(false);
						view.Update();
					}
					else
					{
						// With updates disabled, the flag makes the next paint after re-enabling
						// do a full Update instead of a Refresh.
						SetFullUpdate(true);
					}
				}
			}
			catch (Exception e)
			{
				RaiseErrorEvent(e);
			}

			// The base handler runs after the drawable is resized and even if that step failed, so
			// SizeChanged subscribers are always notified.
			base.OnSizeChanged(args);
		}

		private void InitializeMapControl()
		{
			view = null;
			tool = null;
			// AutoReset is false, so each tick fires once and OnTimerElapsed restarts the timer
			// itself after adjusting the interval. SynchronizingObject makes Elapsed run on this
			// control's UI thread.
			updateTimer = new System.Timers.Timer(20.0);
			updateTimer.SynchronizingObject = this;
			updateTimer.AutoReset = false;
			updateTimer.Elapsed += new System.Timers.ElapsedEventHandler(OnTimerElapsed);
			updateTimerEnabled = false;
			updateTimerInterval = 20;
			viewOwnership = Daldatec.Engine.ViewOwnership.MapControl;
			syncFullUpdate_ = new object();
			cursors_ = new System.Windows.Forms.Cursor[10];
			// Starts with the flag set so the first paint after connecting does a full Update.
			SetFullUpdate(true);
		}

		private void ConnectTool(ITool newTool)
		{
			if (newTool != null && view != null)
			{
                // OnConnect is only called when a View exists; a tool set before any View is
                // stored here and gets connected later by the View setter.
                newTool.OnConnect(this, view);
			}
			tool = newTool;
		}

		private void ConnectView(View newView)
		{
			if (newView != null)
			{
				Drawable drawable = newView.Drawable;
				if (drawable != null)
				{
					// Kept so DisconnectView can hand it back to the View or dispose it.
					originalDrawable = drawable;

					// Reading Handle creates the control's window if it does not exist yet; the
					// new drawable renders into that window with the original drawable's renderer.
					WindowDrawable newDrawable = new WindowDrawable(Handle, drawable.Renderer);

					// Copies the visual settings so the View looks the same after the drawable
					// swap.
					newDrawable.Background = drawable.Background;
					newDrawable.Swap = drawable.Swap;
					newDrawable.FadeFrames = drawable.FadeFrames;
					newDrawable.FogColor = drawable.FogColor;
					newDrawable.FogDensity = drawable.FogDensity;
					newDrawable.SkyboxFileName = drawable.SkyboxFileName;
					newDrawable.SkyboxPath = drawable.SkyboxPath;
					newDrawable.Wireframe = drawable.Wireframe;

					newView.Drawable = newDrawable;
					this.drawable = newDrawable;

					// The View is stored and its events hooked only when it had a Drawable;
					// otherwise the control stays unconnected, although the View is still updated
					// below.
					this.view = newView;
					AddEventHandlers();
				}
				if (newView.UpdateEnabled)
				{
					SetFullUpdate(false);
					newView.Update();
				}
			}
		}

		private void DisconnectTool()
		{
			if (tool != null && view != null)
			{
				// Only notifies the tool; the tool field is left as is so callers can reconnect
				// the same tool.
				tool.OnDisconnect();
			}
		}

		private void DisconnectView()
		{
			if (view != null)
			{
				// Handlers are removed first so the View cannot raise events into this control
				// while it is being taken apart.
				RemoveEventHandlers();

				System.IDisposable d2 = drawable;
				if (d2 != null)
				{
					d2.Dispose();
				}
				drawable = null;

				// When the control owns the View, both the View and its original Drawable are
				// disposed; otherwise the View gets its original Drawable back and stays usable
				// elsewhere.
				if (ViewOwnership == Daldatec.Engine.ViewOwnership.MapControl)
				{
					System.IDisposable d0 = view;
					if (d0 != null)
					{
						d0.Dispose();
					}
					System.IDisposable d1 = originalDrawable;
					if (d1 != null)
					{
						d1.Dispose();
					}
				}
				else
				{
					view.Drawable = originalDrawable;
				}

				originalDrawable = null;
				view = null;
			}
		}

		private void RemoveEventHandlers()
		{
			view.Updating -= InternalUpdatingHandler;
			view.Updated -= InternalUpdatedHandler;
			view.CustomDrawBackground -= InternalCustomDrawBackgroundHandler;
			view.CustomDraw -= InternalCustomDrawHandler;
			view.DataReady -= InternalDataReadyHandler;
			view.AreaChanged -= InternalAreaChangedHandler;
			view.SelectionChanged -= InternalSelectionChangedHandler;
			view.Busy -= InternalBusyHandler;
			view.Idle -= InternalIdleHandler;
		}

		private void AddEventHandlers()
		{
			view.Updating += InternalUpdatingHandler;
			view.Updated += InternalUpdatedHandler;
			view.CustomDrawBackground += InternalCustomDrawBackgroundHandler;
			view.CustomDraw += InternalCustomDrawHandler;
			view.DataReady += InternalDataReadyHandler;
			view.AreaChanged += InternalAreaChangedHandler;
			view.SelectionChanged += InternalSelectionChangedHandler;
			view.Busy += InternalBusyHandler;
			view.Idle += InternalIdleHandler;
		}

		private void SetFullUpdate(bool newVal)
		{
			Monitor.Enter(syncFullUpdate_);
			try
			{
				fullUpdate_ = newVal;
			}
			finally
			{
				Monitor.Exit(syncFullUpdate_);
			}
		}

		/// <summary>
		/// Reads and clears the flag in one locked step, so a DataReady setting it between a
		/// separate read and clear cannot be lost.
		/// </summary>
		private bool GetAndResetFullUpdate()
		{
			bool oldVal;
			Monitor.Enter(syncFullUpdate_);
			try
			{
				oldVal = fullUpdate_;
				fullUpdate_ = false;
			}
			finally
			{
				Monitor.Exit(syncFullUpdate_);
			}
			return oldVal;
		}

		private void InternalUpdatingHandler(object obj, EventArgs args)
		{
			try
			{
				raise_Updating(this, args);
			}
			catch (Exception e)
			{
				RaiseErrorEvent(e);
			}
		}

		private void InternalUpdatedHandler(object obj, EventArgs args)
		{
			try
			{
				raise_Updated(this, args);
			}
			catch (Exception e)
			{
				RaiseErrorEvent(e);
			}
		}

		private void InternalCustomDrawBackgroundHandler(object obj, EventArgs args)
		{
			try
			{
				raise_CustomDrawBackground(this, args);
			}
			catch (Exception e)
			{
				RaiseErrorEvent(e);
			}
		}

		private void InternalCustomDrawHandler(object obj, EventArgs args)
		{
			try
			{
				raise_CustomDraw(this, args);
			}
			catch (Exception e)
			{
				RaiseErrorEvent(e);
			}
		}

		/// <summary>
		/// New data makes the next paint a full Update; Invalidate queues that paint rather than
		/// updating here.
		/// </summary>
		private void InternalDataReadyHandler(object obj, EventArgs args)
		{
			SetFullUpdate(true);

			this.Invalidate();
		}

		private void InternalAreaChangedHandler(object obj, EventArgs args)
		{
			try
			{
				raise_AreaChanged(this, args);
			}
			catch (Exception e)
			{
				RaiseErrorEvent(e);
			}
		}

		private void InternalSelectionChangedHandler(object obj, EventArgs args)
		{
			try
			{
				raise_SelectionChanged(this, args);
			}
			catch (Exception e)
			{
				RaiseErrorEvent(e);
			}
		}

		private void InternalIdleHandler(object obj, EventArgs args)
		{
			try
			{
				raise_Idle(this, args);
			}
			catch (Exception e)
			{
				RaiseErrorEvent(e);
			}
		}

		private void InternalBusyHandler(object obj, BusyEventArgs args)
		{
			try
			{
				raise_Busy(this, args);
			}
			catch (Exception e)
			{
				RaiseErrorEvent(e);
			}
		}

		/// <summary>
		/// Runs on the UI thread because of SynchronizingObject; because AutoReset is false, the
		/// timer stops after a failed tick, since Start is skipped.
		/// </summary>
		private void OnTimerElapsed(Object sender, System.Timers.ElapsedEventArgs args)
		{
			if (UpdateTimerEnabled)
			{
				try
				{
					DateTime curTime = DateTime.Now;
					Int32 newInterval;
					// The delta is capped at 10,000,000 ms so the cast to Int32 cannot overflow
					// after a long pause.
					lastDeltaTime = (Int32)Math.Min((curTime - lastTimerTime).TotalMilliseconds, 10000000.0);
					lastTimerTime = curTime;

					if (tool != null && view != null)
					{
						tool.OnTimer(lastDeltaTime);
					}

					if (this.IsConnected && view.UpdateEnabled)
					{
						SetFullUpdate(false);
						view.Update();
					}

					TimeSpan runTime = DateTime.Now - curTime;
					// The next wait is shortened by the time this tick took: with a 20 ms interval
					// and a 7 ms run, the next interval is 13 ms. If the run took 20 ms or more,
					// the interval from the previous tick is kept.
					newInterval = updateTimerInterval - (int)runTime.TotalMilliseconds;
					if (newInterval > 0)
					{
						updateTimer.Interval = newInterval;
					}

					updateTimer.Start();
				}
				catch (Exception e)
				{
					RaiseErrorEvent(e);
				}
			}
		}

		private void RaiseErrorEvent(System.Exception message)
		{
			// Error has no empty default handler, unlike the other events, so with no subscriber
			// the exception is rethrown wrapped instead of being silently swallowed.
			if (Error == null || Error.GetInvocationList().Length == 0)
			{
				throw new System.Exception("MapControl.Error event has no handlers, rethrowing exception", message);
			}
			raise_Error(this, new ErrorEventArgs(message.Message, message));
		}

		private void SetCursor(Int32 cursor)
		{
			// Grows the cache to hold index cursor; for example, cursor 11 with the initial 10
			// slots grows it to 12.
			Int32 cursorCount = cursor + 1;
			if (cursors_.Length < cursorCount)
			{
				Array.Resize(ref cursors_, cursorCount);
			}
			switch (cursor)
			{
				case 0: //Cursor::Default
					if (cursors_[0] == null)
					{
                        // Cursor(Type, string) loads a cursor resource embedded next to the given
                        // type, which is why mapcontrol_resfinder is passed; each cursor is loaded
                        // once and then reused.
                        cursors_[0] = new System.Windows.Forms.Cursor(typeof(mapcontrol_resfinder), "Default.cur");
					}
					break;
				case 1:
					if (cursors_[1] == null)
					{
						cursors_[1] = new System.Windows.Forms.Cursor(typeof(mapcontrol_resfinder), "None.cur");
					}
					break;
				case 2:
					if (cursors_[2] == null)
					{
						cursors_[2] = new System.Windows.Forms.Cursor(typeof(mapcontrol_resfinder), "Pan.cur");
					}
					break;
				case 3:
					if (cursors_[3] == null)
					{
						cursors_[3] = new System.Windows.Forms.Cursor(typeof(mapcontrol_resfinder), "Zoom.cur");
					}
					break;
				case 4:
					if (cursors_[4] == null)
					{
						cursors_[4] = new System.Windows.Forms.Cursor(typeof(mapcontrol_resfinder), "Rotate.cur");
					}
					break;
				case 5:
					if (cursors_[5] == null)
					{
						cursors_[5] = System.Windows.Forms.Cursors.Hand;
					}
					break;
				case 6:
					if (cursors_[6] == null)
					{
						cursors_[6] = new System.Windows.Forms.Cursor(typeof(mapcontrol_resfinder), "MoveFeature.cur");
					}
					break;
				case 7:
					if (cursors_[7] == null)
					{
						cursors_[7] = new System.Windows.Forms.Cursor(typeof(mapcontrol_resfinder), "MoveNode.cur");
					}
					break;
				case 8:
					if (cursors_[8] == null)
					{
						cursors_[8] = new System.Windows.Forms.Cursor(typeof(mapcontrol_resfinder), "AddNode.cur");
					}
					break;
				case 9:
					if (cursors_[9] == null)
					{
						cursors_[9] = new System.Windows.Forms.Cursor(typeof(mapcontrol_resfinder), "RemoveNode.cur");
					}
					break;
				case 10:
					if (cursors_[10] == null)
					{
						cursors_[10] = new System.Windows.Forms.Cursor(typeof(mapcontrol_resfinder), "CreateFeature.cur");
					}
					break;
				case 11:
					if (cursors_[11] == null)
					{
						cursors_[11] = System.Windows.Forms.Cursors.SizeNWSE;
					}
					break;
				default:
					// Values outside 0 to 11 leave the control's current cursor unchanged.
					return;
			}
			this.Cursor = cursors_[cursor];
		}

		#region Component Designer generated code
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		private void InitializeComponent()
		{
			// 
			// MapControl
			// 
			this.AutoScaleMode = AutoScaleMode.Font;
		}
		#endregion

		/// <summary>
		/// Clean up after the MapControl.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					ReleaseResources();
				}
				finally
				{
					// The base class is disposed even when releasing this control's resources
					// throws.
					base.Dispose(true);
				}
			}
			else
			{
				// On finalization only the base is disposed; the timer, View and drawables are
				// managed objects that are not touched here.
				base.Dispose(false);
			}
		}
	}
}
