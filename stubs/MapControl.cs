// Stand-in for the native engine (see README): the tools and the window and bitmap drawables that
// MapControl uses. It is not the engine. A tool is told the control's input and turns mouse input
// into the notifications of its events (the standard tool: a click into selecting, a drag into
// interacting and interacted; the create tool: a click into a created feature), and reports its
// state changes (a cursor, mouse capture) to the wrapper that connected it. A window drawable
// remembers its window; drawing a frame clears that window to the drawable's background colour.
// No map is drawn.
using System;
using System.Drawing;

internal partial class Module1
{
   /// <summary>The class of native tools (Tool); a root.</summary>
   internal static unsafe CamClass* kcf ()
   {
      return NativeEngine.Class ("CamTool");
   }

   /// <summary>The class of native overview tools (OverviewTool).</summary>
   internal static unsafe CamClass* kcu ()
   {
      return NativeEngine.Class ("CamOverviewTool", kcf ());
   }

   /// <summary>The class of native free navigation tools (FreeNavTool3D).</summary>
   internal static unsafe CamClass* kdb ()
   {
      return NativeEngine.Class ("CamFreeNavTool3D", kcf ());
   }

   /// <summary>The class of native window drawables (WindowDrawable); its parent is CamDrawable.</summary>
   internal static unsafe CamClass* jyz ()
   {
      return NativeEngine.Class ("CamWindowDrawable", NativeEngine.Class ("CamDrawable"));
   }

   /// <summary>The class of native bitmap drawables (BitmapDrawable); its parent is CamDrawable.</summary>
   internal static unsafe CamClass* jyv ()
   {
      return NativeEngine.Class ("CamBitmapDrawable", NativeEngine.Class ("CamDrawable"));
   }
}

namespace Daldatec.Internal.Engine
{
   public sealed partial class Api
   {
      /// <summary>The instance id of a native drawable.</summary>
      internal static unsafe ulong Drawable_getInstanceId (CamDrawable* drawable)
      {
         return NativeEngine.Obj (drawable).InstanceId;
      }
   }
}

namespace Daldatec.Engine
{
   /// <summary>The native callback by which a connected tool reports a new state (a cursor) and capture.</summary>
   internal unsafe delegate void CamTool_stateChanged (CamTool* sender, int state, int capture);

   public partial class WindowDrawable
   {
      /// <summary>A new native window drawable for the window; the caller holds its one reference.</summary>
      private static unsafe CamWindowDrawable* CamWindowDrawable_create (IntPtr hwnd, int renderer)
      {
         IntPtr p = NativeEngine.New (Module1.jyz ());
         NativeEngine.ObjectRecord r = NativeEngine.Obj (p.ToPointer ());
         r.Props["hwnd"] = hwnd;
         r.Props["renderer"] = renderer;
         return (CamWindowDrawable*)p;
      }
   }

   public partial class Tool
   {
      // A tool's state sits in its object's Props: "view" (IntPtr), "down" (bool: a button is
      // held), "downX"/"downY" (where it went down), "dragging" (bool), "shift"/"ctrl" (bool);
      // its Callbacks hold "stateChanged" while it is connected.

      private static unsafe void CamTool_connect (CamTool* tool, CamView* view, CamTool_stateChanged stateChanged)
      {
         NativeEngine.ObjectRecord r = NativeEngine.Obj (tool);
         lock (NativeEngine.Sync) {
            r.Props["view"] = new IntPtr (view);
            r.Props["down"] = false;
            r.Props["dragging"] = false;
            r.Callbacks["stateChanged"] = stateChanged;
         }
         // A connected tool shows the default cursor.
         NativeTool.ReportState (tool, NativeTool.CursorDefault, NativeTool.CaptureKeep);
      }

      private static unsafe void CamTool_disconnect (CamTool* tool)
      {
         NativeEngine.ObjectRecord r = NativeEngine.Obj (tool);
         lock (NativeEngine.Sync) {
            r.Props.Remove ("view");
            r.Props["down"] = false;
            r.Props["dragging"] = false;
            r.Callbacks.Remove ("stateChanged");
         }
      }

      private static unsafe bool CamTool_isActive (CamTool* tool)
      {
         return NativeTool.Flag (tool, "down");
      }

      private static unsafe bool CamTool_onKeyDown (CamTool* tool, int key, bool shift, bool ctrl, bool alt)
      {
         return false;
      }

      private static unsafe bool CamTool_onKeyUp (CamTool* tool, int key, bool shift, bool ctrl, bool alt)
      {
         return false;
      }

      private static unsafe bool CamTool_onMouseDoubleClick (CamTool* tool, int button, int x, int y, bool shift, bool ctrl, bool alt)
      {
         return false;
      }

      private static unsafe bool CamTool_onMouseDown (CamTool* tool, int button, int x, int y, bool shift, bool ctrl, bool alt)
      {
         return NativeTool.MouseDown (tool, button, x, y, shift, ctrl);
      }

      private static unsafe bool CamTool_onMouseMove (CamTool* tool, int button, int x, int y, bool shift, bool ctrl, bool alt)
      {
         return NativeTool.MouseMove (tool, x, y);
      }

      private static unsafe bool CamTool_onMouseUp (CamTool* tool, int button, int x, int y, bool shift, bool ctrl, bool alt)
      {
         return NativeTool.MouseUp (tool, button, x, y);
      }

      private static unsafe bool CamTool_onMouseWheel (CamTool* tool, int delta, int x, int y, bool shift, bool ctrl, bool alt)
      {
         return false;
      }

      private static unsafe bool CamTool_onTimer (CamTool* tool, int deltaTime)
      {
         return false;
      }
   }
}

/// <summary>The stand-in's tool behaviour (see the top of this file).</summary>
internal static unsafe class NativeTool
{
   internal const int CursorDefault = 0;
   internal const int CursorPan = 2;
   /// <summary>The state that leaves the cursor as it is.</summary>
   internal const int CursorKeep = 12;
   internal const int CaptureKeep = 0;
   internal const int CaptureOn = 1;
   internal const int CaptureOff = 2;
   /// <summary>Moving the mouse this far (in pixels, either way) with a button held is a drag.</summary>
   private const int DragDistance = 3;
   private const int LeftButton = 1;

   internal static bool Flag (CamTool* tool, string name)
   {
      return (bool)NativeEngine.PropOr (tool, name, false);
   }

   private static bool Connected (CamTool* tool)
   {
      lock (NativeEngine.Sync) {
         return NativeEngine.Obj (tool).Callbacks.ContainsKey ("stateChanged");
      }
   }

   /// <summary>What the tool does with a click and a drag: "standard" (selects, interacts), "3D" (selects) or "create" (creates a feature); "" for none of these.</summary>
   private static string Kind (CamTool* tool)
   {
      CamClass* c = (CamClass*)NativeEngine.Obj (tool).Class;
      if (NativeEngine.DerivesFrom (c, Module1.kck ())) {
         return "standard";
      }
      if (NativeEngine.DerivesFrom (c, Module1.kcl ())) {
         return "3D";
      }
      if (NativeEngine.DerivesFrom (c, Module1.kcz ())) {
         return "create";
      }
      return "";
   }

   /// <summary>Tells the connected wrapper the tool's new state (a cursor) and capture.</summary>
   internal static void ReportState (CamTool* tool, int state, int capture)
   {
      Delegate d;
      lock (NativeEngine.Sync) {
         NativeEngine.Obj (tool).Callbacks.TryGetValue ("stateChanged", out d);
      }
      if (d != null) {
         ((Daldatec.Engine.CamTool_stateChanged)d) (tool, state, capture);
      }
   }

   internal static bool MouseDown (CamTool* tool, int button, int x, int y, bool shift, bool ctrl)
   {
      if (button != LeftButton || !Connected (tool)) {
         return false;
      }
      NativeEngine.ObjectRecord r = NativeEngine.Obj (tool);
      lock (NativeEngine.Sync) {
         r.Props["down"] = true;
         r.Props["dragging"] = false;
         r.Props["downX"] = x;
         r.Props["downY"] = y;
         r.Props["shift"] = shift;
         r.Props["ctrl"] = ctrl;
      }
      ReportState (tool, CursorKeep, CaptureOn);
      return true;
   }

   internal static bool MouseMove (CamTool* tool, int x, int y)
   {
      if (!Flag (tool, "down")) {
         return false;
      }
      NativeEngine.ObjectRecord r = NativeEngine.Obj (tool);
      bool startsDrag = false;
      lock (NativeEngine.Sync) {
         if (!(bool)r.Props["dragging"]) {
            if (Math.Abs (x - (int)r.Props["downX"]) < DragDistance && Math.Abs (y - (int)r.Props["downY"]) < DragDistance) {
               return true;
            }
            r.Props["dragging"] = true;
            startsDrag = true;
         }
      }
      if (startsDrag) {
         ReportState (tool, CursorPan, CaptureKeep);
      }
      NativeEvents.Interacting (tool, Kind (tool), x, y);
      return true;
   }

   internal static bool MouseUp (CamTool* tool, int button, int x, int y)
   {
      if (button != LeftButton || !Flag (tool, "down")) {
         return false;
      }
      NativeEngine.ObjectRecord r = NativeEngine.Obj (tool);
      bool dragged, multiSelect;
      lock (NativeEngine.Sync) {
         dragged = (bool)r.Props["dragging"];
         multiSelect = (bool)r.Props["shift"] || (bool)r.Props["ctrl"];
         r.Props["down"] = false;
         r.Props["dragging"] = false;
      }
      ReportState (tool, dragged ? CursorDefault : CursorKeep, CaptureOff);
      if (dragged) {
         NativeEvents.Interacted (tool, Kind (tool), false);
      } else {
         NativeEvents.Clicked (tool, Kind (tool), x, y, multiSelect);
      }
      return true;
   }
}

internal static unsafe partial class NativeEngine
{
   /// <summary>
   /// Draws a frame into the drawable: a window drawable clears its window to its background
   /// colour. No map is drawn. The view's update calls this before the drawable's frame-completed.
   /// </summary>
   internal static void DrawFrame (void* drawable)
   {
      IntPtr hwnd = (IntPtr)PropOr (drawable, "hwnd", IntPtr.Zero);
      if (hwnd == IntPtr.Zero) {
         return;
      }
      using (Graphics g = Graphics.FromHwnd (hwnd)) {
         g.Clear ((Color)PropOr (drawable, "background", Color.Black));
      }
   }
}

/// <summary>
/// The notifications the stand-in's tools send, through the host's part in stubs/Events.cs (which
/// calls the thunks the events stores handed over). No map is drawn, so nothing is hit: the lists
/// passed are empty.
/// </summary>
internal static unsafe class NativeEvents
{
   /// <summary>A drag with a standard tool: interacting at the mouse position.</summary>
   internal static void Interacting (CamTool* tool, string kind, int x, int y)
   {
      if (kind != "standard") {
         return;
      }
      IntPtr interactions = NativeEngine.New (Module1.kuc ());
      try {
         EngineHost.NotifyInteracting (new IntPtr (tool), interactions, x, y);
      } finally {
         NativeEngine.Release (interactions.ToPointer ());
      }
   }

   /// <summary>The end of a drag with a standard tool: interacted (moving a feature).</summary>
   internal static void Interacted (CamTool* tool, string kind, bool aborted)
   {
      if (kind != "standard") {
         return;
      }
      IntPtr features = NativeEngine.New (Module1.kpg ());
      try {
         EngineHost.NotifyInteracted (new IntPtr (tool), Daldatec.Engine.ToolInteraction.MoveFeature, features, -1, aborted);
      } finally {
         NativeEngine.Release (features.ToPointer ());
      }
   }

   /// <summary>A click: a standard tool selects there, a create tool creates a feature.</summary>
   internal static void Clicked (CamTool* tool, string kind, int x, int y, bool multiSelect)
   {
      if (kind == "create") {
         IntPtr feature = NativeEngine.New (Module1.jst ());
         try {
            EngineHost.NotifyFeatureCreated (new IntPtr (tool), feature);
         } finally {
            NativeEngine.Release (feature.ToPointer ());
         }
      } else if (kind == "standard" || kind == "3D") {
         IntPtr ids = NativeEngine.New (Module1.kov ());
         try {
            EngineHost.NotifySelecting (new IntPtr (tool), ids, x, y, multiSelect);
         } finally {
            NativeEngine.Release (ids.ToPointer ());
         }
      }
   }
}
