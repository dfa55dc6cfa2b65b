// Stand-in for the native engine's notifications (the native engine cannot be had; see README):
// the args structs of the native events, the callbacks the events stores hand over, the host's
// part that raises them, and the class ids, instance ids and properties of the classes that carry
// events (View, Drawable, Layer, LayerSet, the log appenders, MemoryDataSet and the tools), plus
// the value helpers Converter calls. It is not the engine. Each events store hands the stand-in
// one callback per event name ("CamView_updating", ...) when it is first used; the stand-in keeps
// it alive and calls it with the sender and a filled args struct. A view update notifies updating,
// draws its drawable's frame (NativeEngine.DrawFrame), notifies custom-draw-background,
// custom-draw and updated, and then the drawable's frame-completed. No map is drawn.
using System;
using System.Collections.Generic;
using System.Drawing;
using Daldatec.Engine;

// The native args of the events, with the fields Converter reads.

public unsafe partial struct CamLogEventArgs
{
   public CamString* message;
   public int logLevel;
}

public unsafe partial struct CamErrorEventArgs
{
   public CamString* message;
}

/// <summary>A status report of an action: statusCode 0 is its last report; fraction below 0 is unknown.</summary>
public unsafe partial struct CamGlobalStatusEventArgs
{
   public CamString* identifier;
   public int statusCode;
   public double fraction;
   public int actionSeqNo;
}

public unsafe partial struct CamBusyEventArgs
{
   public CamEngineObject* busyObjects;
   public int busyThread;
}

/// <summary>features is an id collection; p1 is where the selection is made.</summary>
public unsafe partial struct CamSelectingEventArgs
{
   public CamEngineObject* features;
   public CamPoint p1;
   public bool multiSelect;
}

/// <summary>feature is a feature interaction collection; point is the mouse position.</summary>
public unsafe partial struct CamInteractingEventArgs
{
   public CamEngineObject* feature;
   public CamPoint point;
}

/// <summary>features is a feature collection.</summary>
public unsafe partial struct CamInteractedEventArgs
{
   public CamEngineObject* features;
   public int interactionType;
   public int nodeIndex;
   public bool aborted;
}

public unsafe partial struct CamFeatureCreatedEventArgs
{
   public CamFeature* feature;
}

public unsafe partial struct CamMemoryDataSetEventArgs
{
   public CamFeature* feature;
}

public partial struct CamTriangle
{
   public uint vertex0;
   public uint vertex1;
   public uint vertex2;
}

public partial struct CamId
{
   public ulong dataSetId;
   public ulong featureId;
}

/// <summary>xmin, ymin, xmax, ymax (doubles).</summary>
[System.Runtime.InteropServices.StructLayout (System.Runtime.InteropServices.LayoutKind.Sequential, Size = 32)]
public partial struct CamRect { }

/// <summary>A CamRect followed by zmin, zmax (doubles).</summary>
[System.Runtime.InteropServices.StructLayout (System.Runtime.InteropServices.LayoutKind.Sequential, Size = 48)]
public partial struct CamBox { }

internal static unsafe partial class NativeEngine
{
   private static readonly Dictionary<string, Delegate> eventCallbacks_ = new Dictionary<string, Delegate> ();

   /// <summary>Keeps the callback for the event name alive; a later one replaces it.</summary>
   internal static void SetEventCallback (string eventName, Delegate callback)
   {
      lock (Sync) {
         eventCallbacks_[eventName] = callback;
      }
   }

   /// <summary>The callback handed for the event name, or null (no events store used it yet).</summary>
   internal static T EventCallback<T> (string eventName) where T : class
   {
      lock (Sync) {
         Delegate d;
         eventCallbacks_.TryGetValue (eventName, out d);
         return d as T;
      }
   }

   /// <summary>Whether the class is the ancestor class or derives from it.</summary>
   internal static bool DerivesFrom (CamClass* c, CamClass* ancestor)
   {
      for (CamClass* last = null; c != null && c != last; last = c, c = (CamClass*)ClassOf (c).Parent) {
         if (c == ancestor) {
            return true;
         }
      }
      return false;
   }
}

internal static unsafe partial class NativeMethods
{
   /// <summary>Hands the native side the callback of an event (see the top of this file).</summary>
   internal static void cam_set_event_callback (string eventName, Delegate callback)
   {
      NativeEngine.SetEventCallback (eventName, callback);
   }

   /// <summary>The class LayerSet registers; its base Layer registers CamLayer.</summary>
   internal static CamClass* camLayerSet_GetSubclassType ()
   {
      return NativeEngine.Class ("CamLayerSet", NativeEngine.Class ("CamLayer"));
   }
}

internal partial class Module1
{
   /// <summary>The class of standard tools (StandardTool); its parent is the tool class.</summary>
   internal static unsafe CamClass* kck ()
   {
      return NativeEngine.Class ("CamStandardTool", kcf ());
   }

   /// <summary>The class of 3D standard tools (StandardTool3D).</summary>
   internal static unsafe CamClass* kcl ()
   {
      return NativeEngine.Class ("CamStandardTool3D", kcf ());
   }

   /// <summary>The class of 3D inspect tools (InspectTool3D); its parent is the 3D standard tool class.</summary>
   internal static unsafe CamClass* kcs ()
   {
      return NativeEngine.Class ("CamInspectTool3D", kcl ());
   }

   /// <summary>The class of create tools (CreateTool).</summary>
   internal static unsafe CamClass* kcz ()
   {
      return NativeEngine.Class ("CamCreateTool", kcf ());
   }

   /// <summary>The instance id of a tool.</summary>
   internal static unsafe ulong kci (CamTool* tool)
   {
      return NativeEngine.Obj (tool).InstanceId;
   }
}

public partial struct CamLogAppender
{
   internal static unsafe CamClass* GetClassIntPtr ()
   {
      return NativeEngine.Class ("CamLogAppender");
   }
}

public partial struct CamDebuggerLogAppender
{
   internal static unsafe CamClass* GetClassIntPtr ()
   {
      return NativeEngine.Class ("CamDebuggerLogAppender", CamLogAppender.GetClassIntPtr ());
   }
}

public partial struct CamRollingFileLogAppender
{
   internal static unsafe CamClass* GetClassIntPtr ()
   {
      return NativeEngine.Class ("CamRollingFileLogAppender", CamLogAppender.GetClassIntPtr ());
   }
}

namespace Daldatec.Internal.Engine
{
   public sealed partial class Api
   {
      internal static unsafe CamClass* Drawable_getClass ()
      {
         return NativeEngine.Class ("CamDrawable");
      }

      internal static unsafe CamClass* MemoryDataSet_getClass ()
      {
         return NativeEngine.Class ("CamMemoryDataSet", Wrap.DaldatecEngine.GetDataSetIid ());
      }

      internal static unsafe ulong MemoryDataSet_getInstanceId (CamMemoryDataSet* dataSet)
      {
         return NativeEngine.Obj (dataSet).InstanceId;
      }
   }

   public partial class Converter
   {
      // A native string is two words: the UTF-8 bytes and their length (NativeEngine.NewString).
      private static unsafe byte* camstring_data (CamString* s)
      {
         return s == null ? null : (byte*)((IntPtr*)s)[0];
      }

      private static unsafe long camstring_length (CamString* s)
      {
         return s == null ? 0 : (long)((IntPtr*)s)[1];
      }

      private static unsafe double rect_xmin_get (CamRect* r) { return ((double*)r)[0]; }
      private static unsafe double rect_ymin_get (CamRect* r) { return ((double*)r)[1]; }
      private static unsafe double rect_xmax_get (CamRect* r) { return ((double*)r)[2]; }
      private static unsafe double rect_ymax_get (CamRect* r) { return ((double*)r)[3]; }
      private static unsafe double box_zmin_get (CamBox* b) { return ((double*)b)[4]; }
      private static unsafe double box_zmax_get (CamBox* b) { return ((double*)b)[5]; }

      private static unsafe void triangle_init (CamTriangle* t, uint vertex0, uint vertex1, uint vertex2)
      {
         t->vertex0 = vertex0;
         t->vertex1 = vertex1;
         t->vertex2 = vertex2;
      }

      private static unsafe void rect_init (CamRect* r, double xmin, double ymin, double xmax, double ymax)
      {
         double* d = (double*)r;
         d[0] = xmin;
         d[1] = ymin;
         d[2] = xmax;
         d[3] = ymax;
      }

      // A CamPoint is x, y, z (doubles).
      private static unsafe void point_init (CamPoint* p, double x, double y, double z)
      {
         double* d = (double*)p;
         d[0] = x;
         d[1] = y;
         d[2] = z;
      }

      private static unsafe void id_init (CamId* id, ulong dataSetId, ulong featureId)
      {
         id->dataSetId = dataSetId;
         id->featureId = featureId;
      }

      private static unsafe void color_init (CamColor* c, byte red, byte green, byte blue, byte alpha)
      {
         c->red = red;
         c->green = green;
         c->blue = blue;
         c->alpha = alpha;
      }

      private static unsafe void box_init (CamBox* b, double xmin, double ymin, double zmin, double xmax, double ymax, double zmax)
      {
         rect_init ((CamRect*)b, xmin, ymin, xmax, ymax);
         ((double*)b)[4] = zmin;
         ((double*)b)[5] = zmax;
      }
   }
}

namespace Daldatec.Internal.Engine.dotnet_engine
{
   public partial struct CamView { }

   internal static unsafe partial class Api
   {
      internal static ulong GetInstanceId (CamView* view)
      {
         return NativeEngine.Obj (view).InstanceId;
      }
   }

   /// <summary>
   /// A view's state sits in its object's Props: "drawable" (IntPtr; the view holds a reference
   /// to it, kept in its Items so that it is released with the view) and "updateEnabled" (bool).
   /// </summary>
   internal static unsafe partial class View
   {
      internal static CamClass* GetTypeId ()
      {
         return NativeEngine.Class ("CamView");
      }

      internal static CamDrawable* GetDrawable (CamView* view)
      {
         return (CamDrawable*)(IntPtr)NativeEngine.PropOr (view, "drawable", IntPtr.Zero);
      }

      internal static void SetDrawable (CamView* view, CamDrawable* drawable)
      {
         IntPtr old;
         lock (NativeEngine.Sync) {
            NativeEngine.ObjectRecord r = NativeEngine.Obj (view);
            old = (IntPtr)NativeEngine.PropOr (view, "drawable", IntPtr.Zero);
            if (drawable != null) {
               NativeEngine.AddRef (drawable);
               r.Items.Add (new IntPtr (drawable));
            }
            r.Props["drawable"] = new IntPtr (drawable);
            r.Items.Remove (old);
         }
         if (old != IntPtr.Zero) {
            NativeEngine.Release (old.ToPointer ());
         }
      }

      internal static bool GetUpdateEnabled (CamView* view)
      {
         return (bool)NativeEngine.PropOr (view, "updateEnabled", true);
      }

      internal static void SetUpdateEnabled (CamView* view, bool enabled)
      {
         NativeEngine.SetPropValue (view, "updateEnabled", enabled);
      }

      /// <summary>Updating, the drawable's frame, custom-draw-background, custom-draw, updated, frame-completed.</summary>
      internal static void Update (CamView* view)
      {
         IntPtr v = new IntPtr (view);
         EngineHost.NotifyView (v, "updating");
         CamDrawable* drawable = GetDrawable (view);
         if (drawable != null) {
            NativeEngine.DrawFrame (drawable);
         }
         EngineHost.NotifyView (v, "customDrawBackground");
         EngineHost.NotifyView (v, "customDraw");
         EngineHost.NotifyView (v, "updated");
         if (drawable != null) {
            EngineHost.NotifyFrameCompleted (new IntPtr (drawable));
         }
      }

      /// <summary>Draws the drawable's frame again (the view is not updated) and notifies frame-completed.</summary>
      internal static void Refresh (CamView* view)
      {
         CamDrawable* drawable = GetDrawable (view);
         if (drawable != null) {
            NativeEngine.DrawFrame (drawable);
            EngineHost.NotifyFrameCompleted (new IntPtr (drawable));
         }
      }
   }
}

namespace Daldatec.Engine
{
   public partial class Layer
   {
      private static unsafe CamClass* CamLayer_GetClassID ()
      {
         return NativeEngine.Class ("CamLayer");
      }

      /// <summary>The layer's user properties: an attribute set made on first use and kept in its Props.</summary>
      private static unsafe void* CamLayer_getUserProperties (CamLayer* layer)
      {
         lock (NativeEngine.Sync) {
            object p = NativeEngine.PropOr (layer, "userProperties", IntPtr.Zero);
            if ((IntPtr)p == IntPtr.Zero) {
               p = NativeEngine.New (NativeEngine.Class ("CamAttributeSet"));
               NativeEngine.SetPropValue (layer, "userProperties", p);
            }
            return ((IntPtr)p).ToPointer ();
         }
      }
   }

   /// <summary>
   /// A drawable's settings sit in its object's Props: "renderer" (int), "background" and
   /// "fogColor" (System.Drawing.Color), "swap", "wireframe" (bool), "fadeFrames" (int),
   /// "fogDensity" (double), "skyboxFileName", "skyboxPath" (string).
   /// </summary>
   public partial class Drawable
   {
      private static unsafe int CamDrawable_getRenderer (CamDrawable* d)
      {
         return (int)NativeEngine.PropOr (d, "renderer", 0);
      }

      private static unsafe void CamDrawable_getBackground (CamDrawable* d, CamColor* c)
      {
         ToCamColor ((Color)NativeEngine.PropOr (d, "background", Color.Black), c);
      }

      private static unsafe void CamDrawable_setBackground (CamDrawable* d, CamColor* c)
      {
         NativeEngine.SetPropValue (d, "background", Color.FromArgb (c->alpha, c->red, c->green, c->blue));
      }

      private static unsafe bool CamDrawable_getSwap (CamDrawable* d)
      {
         return (bool)NativeEngine.PropOr (d, "swap", true);
      }

      private static unsafe void CamDrawable_setSwap (CamDrawable* d, bool swap)
      {
         NativeEngine.SetPropValue (d, "swap", swap);
      }

      private static unsafe int CamDrawable_getFadeFrames (CamDrawable* d)
      {
         return (int)NativeEngine.PropOr (d, "fadeFrames", 0);
      }

      private static unsafe void CamDrawable_setFadeFrames (CamDrawable* d, int frames)
      {
         NativeEngine.SetPropValue (d, "fadeFrames", frames);
      }

      private static unsafe void CamDrawable_getFogColor (CamDrawable* d, CamColor* c)
      {
         ToCamColor ((Color)NativeEngine.PropOr (d, "fogColor", Color.White), c);
      }

      private static unsafe void CamDrawable_setFogColor (CamDrawable* d, CamColor* c)
      {
         NativeEngine.SetPropValue (d, "fogColor", Color.FromArgb (c->alpha, c->red, c->green, c->blue));
      }

      private static unsafe double CamDrawable_getFogDensity (CamDrawable* d)
      {
         return (double)NativeEngine.PropOr (d, "fogDensity", 0.0);
      }

      private static unsafe void CamDrawable_setFogDensity (CamDrawable* d, double density)
      {
         NativeEngine.SetPropValue (d, "fogDensity", density);
      }

      private static unsafe string CamDrawable_getSkyboxFileName (CamDrawable* d)
      {
         return (string)NativeEngine.PropOr (d, "skyboxFileName", "");
      }

      private static unsafe void CamDrawable_setSkyboxFileName (CamDrawable* d, string fileName)
      {
         NativeEngine.SetPropValue (d, "skyboxFileName", fileName ?? "");
      }

      private static unsafe string CamDrawable_getSkyboxPath (CamDrawable* d)
      {
         return (string)NativeEngine.PropOr (d, "skyboxPath", "");
      }

      private static unsafe void CamDrawable_setSkyboxPath (CamDrawable* d, string path)
      {
         NativeEngine.SetPropValue (d, "skyboxPath", path ?? "");
      }

      private static unsafe bool CamDrawable_getWireframe (CamDrawable* d)
      {
         return (bool)NativeEngine.PropOr (d, "wireframe", false);
      }

      private static unsafe void CamDrawable_setWireframe (CamDrawable* d, bool wireframe)
      {
         NativeEngine.SetPropValue (d, "wireframe", wireframe);
      }

      /// <summary>Nothing to adapt: a frame is drawn at the window's size when it is drawn.</summary>
      private static unsafe void CamDrawable_adjustSize (CamDrawable* d)
      {
      }

      private static unsafe void ToCamColor (Color color, CamColor* c)
      {
         c->red = color.R;
         c->green = color.G;
         c->blue = color.B;
         c->alpha = color.A;
      }
   }
}

/// <summary>
/// The host's part for the notifications: each call fills the native args and calls the callback
/// that the events store handed over (nothing happens while no store has been used). Object
/// arguments are native pointers (IntPtr.Zero gives a null in the args). A handler that throws
/// does not stop the call.
/// </summary>
public static unsafe partial class EngineHost
{
   /// <summary>Writes a log message (Log.MessageWritten; the sender is null).</summary>
   public static void WriteLogMessage (LogLevel level, string message)
   {
      CamLog_messageWritten cb = NativeEngine.EventCallback<CamLog_messageWritten> ("CamLog_messageWritten");
      if (cb == null) {
         return;
      }
      CamLogEventArgs a = new CamLogEventArgs ();
      a.logLevel = (int)level;
      a.message = NativeEngine.NewString (message);
      try {
         cb (null, &a);
      } finally {
         NativeEngine.FreeString (a.message);
      }
   }

   /// <summary>
   /// Reports the status of an action (Runtime.StatusChanged; the sender is null): its id, message
   /// and done fraction (0..1; below 0 when unknown), and whether this is its last report.
   /// </summary>
   public static void ReportStatus (int id, string message, double fraction, bool last)
   {
      CamRuntime_statusChanged cb = NativeEngine.EventCallback<CamRuntime_statusChanged> ("CamRuntime_statusChanged");
      if (cb == null) {
         return;
      }
      CamGlobalStatusEventArgs a = new CamGlobalStatusEventArgs ();
      a.actionSeqNo = id;
      a.identifier = NativeEngine.NewString (message);
      a.fraction = fraction;
      a.statusCode = last ? 0 : 1;
      try {
         cb (null, &a);
      } finally {
         NativeEngine.FreeString (a.identifier);
      }
   }

   /// <summary>Reports an error (Runtime.Error; the sender is null).</summary>
   public static void ReportError (string message)
   {
      CamRuntime_error cb = NativeEngine.EventCallback<CamRuntime_error> ("CamRuntime_error");
      if (cb == null) {
         return;
      }
      CamErrorEventArgs a = new CamErrorEventArgs ();
      a.message = NativeEngine.NewString (message);
      try {
         cb (null, &a);
      } finally {
         NativeEngine.FreeString (a.message);
      }
   }

   /// <summary>Switches a layer on or off; a change notifies its EnabledChanged. Layers start enabled.</summary>
   public static void SetLayerEnabled (IntPtr layer, bool enabled)
   {
      if ((bool)NativeEngine.PropOr (layer.ToPointer (), "enabled", true) == enabled) {
         return;
      }
      NativeEngine.SetPropValue (layer.ToPointer (), "enabled", enabled);
      CamLayer_enabledChanged cb = NativeEngine.EventCallback<CamLayer_enabledChanged> ("CamLayer_enabledChanged");
      if (cb != null) {
         CamNoEventArgs a = new CamNoEventArgs ();
         cb ((CamLayer*)layer, &a);
      }
   }

   /// <summary>Inserts a feature into a memory data set (which references it; FeatureInserted).</summary>
   public static void InsertFeature (IntPtr dataSet, IntPtr feature)
   {
      lock (NativeEngine.Sync) {
         NativeEngine.AddRef (feature.ToPointer ());
         NativeEngine.Obj (dataSet.ToPointer ()).Items.Add (feature);
      }
      NotifyDataSet ("CamMemoryDataSet_featureInserted", dataSet, feature);
   }

   /// <summary>Notifies that a feature of a memory data set changed (FeatureChanged).</summary>
   public static void ChangeFeature (IntPtr dataSet, IntPtr feature)
   {
      NotifyDataSet ("CamMemoryDataSet_featureChanged", dataSet, feature);
   }

   /// <summary>Removes a feature from a memory data set (FeatureRemoved), then drops the set's reference.</summary>
   public static void RemoveFeature (IntPtr dataSet, IntPtr feature)
   {
      bool removed;
      lock (NativeEngine.Sync) {
         removed = NativeEngine.Obj (dataSet.ToPointer ()).Items.Remove (feature);
      }
      NotifyDataSet ("CamMemoryDataSet_featureRemoved", dataSet, feature);
      if (removed) {
         NativeEngine.Release (feature.ToPointer ());
      }
   }

   private static void NotifyDataSet (string eventName, IntPtr dataSet, IntPtr feature)
   {
      CamMemoryDataSetEventArgs a = new CamMemoryDataSetEventArgs ();
      a.feature = (CamFeature*)feature;
      CamMemoryDataSet* sender = (CamMemoryDataSet*)dataSet;
      switch (eventName) {
      case "CamMemoryDataSet_featureInserted": {
            CamMemoryDataSet_featureInserted cb = NativeEngine.EventCallback<CamMemoryDataSet_featureInserted> (eventName);
            if (cb != null) cb (sender, &a);
            break;
         }
      case "CamMemoryDataSet_featureChanged": {
            CamMemoryDataSet_featureChanged cb = NativeEngine.EventCallback<CamMemoryDataSet_featureChanged> (eventName);
            if (cb != null) cb (sender, &a);
            break;
         }
      default: {
            CamMemoryDataSet_featureRemoved cb = NativeEngine.EventCallback<CamMemoryDataSet_featureRemoved> (eventName);
            if (cb != null) cb (sender, &a);
            break;
         }
      }
   }

   /// <summary>
   /// Notifies one of a view's events without a payload: "updating", "updated",
   /// "customDrawBackground", "customDraw", "dataReady", "idle", "areaChanged" or
   /// "selectionChanged" (for "busy" see NotifyViewBusy).
   /// </summary>
   public static void NotifyView (IntPtr view, string eventName)
   {
      CamView* v = (CamView*)view;
      CamNoEventArgs a = new CamNoEventArgs ();
      string name = "CamView_" + eventName;
      switch (eventName) {
      case "updating": { CamView_updating cb = NativeEngine.EventCallback<CamView_updating> (name); if (cb != null) cb (v, &a); break; }
      case "updated": { CamView_updated cb = NativeEngine.EventCallback<CamView_updated> (name); if (cb != null) cb (v, &a); break; }
      case "customDrawBackground": { CamView_customDrawBackground cb = NativeEngine.EventCallback<CamView_customDrawBackground> (name); if (cb != null) cb (v, &a); break; }
      case "customDraw": { CamView_customDraw cb = NativeEngine.EventCallback<CamView_customDraw> (name); if (cb != null) cb (v, &a); break; }
      case "dataReady": { CamView_dataReady cb = NativeEngine.EventCallback<CamView_dataReady> (name); if (cb != null) cb (v, &a); break; }
      case "idle": { CamView_idle cb = NativeEngine.EventCallback<CamView_idle> (name); if (cb != null) cb (v, &a); break; }
      case "areaChanged": { CamView_areaChanged cb = NativeEngine.EventCallback<CamView_areaChanged> (name); if (cb != null) cb (v, &a); break; }
      case "selectionChanged": { CamView_selectionChanged cb = NativeEngine.EventCallback<CamView_selectionChanged> (name); if (cb != null) cb (v, &a); break; }
      default:
         throw new ArgumentException ("Not a view event without payload: " + eventName, "eventName");
      }
   }

   /// <summary>Notifies a view's Busy with the busy thread and the busy objects (a native object collection).</summary>
   public static void NotifyViewBusy (IntPtr view, BusyThread thread, IntPtr busyObjects)
   {
      CamView_busy cb = NativeEngine.EventCallback<CamView_busy> ("CamView_busy");
      if (cb == null) {
         return;
      }
      CamBusyEventArgs a = new CamBusyEventArgs ();
      a.busyThread = (int)thread;
      a.busyObjects = (CamEngineObject*)busyObjects;
      cb ((CamView*)view, &a);
   }

   /// <summary>Notifies a drawable's FrameCompleted.</summary>
   public static void NotifyFrameCompleted (IntPtr drawable)
   {
      CamDrawable_frameCompleted cb = NativeEngine.EventCallback<CamDrawable_frameCompleted> ("CamDrawable_frameCompleted");
      if (cb != null) {
         CamNoEventArgs a = new CamNoEventArgs ();
         cb ((CamDrawable*)drawable, &a);
      }
   }

   /// <summary>
   /// Notifies a standard tool's (or a 3D standard or inspect tool's) Selecting: the ids (a native
   /// id collection), the position and whether the selection adds to the current one.
   /// </summary>
   public static void NotifySelecting (IntPtr tool, IntPtr ids, int x, int y, bool multiSelect)
   {
      CamSelectingEventArgs a = new CamSelectingEventArgs ();
      a.features = (CamEngineObject*)ids;
      SetPoint (&a.p1, x, y);
      a.multiSelect = multiSelect;
      if (NativeEngine.DerivesFrom ((CamClass*)NativeEngine.Obj (tool.ToPointer ()).Class, Module1.kcl ())) {
         CamStandardTool3D_selecting cb = NativeEngine.EventCallback<CamStandardTool3D_selecting> ("CamStandardTool3D_selecting");
         if (cb != null) cb ((CamTool*)tool, &a);
      } else {
         CamStandardTool_selecting cb = NativeEngine.EventCallback<CamStandardTool_selecting> ("CamStandardTool_selecting");
         if (cb != null) cb ((CamTool*)tool, &a);
      }
   }

   /// <summary>Notifies a standard tool's Interacting: the feature interactions (a native collection) and the position.</summary>
   public static void NotifyInteracting (IntPtr tool, IntPtr featureInteractions, int x, int y)
   {
      CamStandardTool_interacting cb = NativeEngine.EventCallback<CamStandardTool_interacting> ("CamStandardTool_interacting");
      if (cb == null) {
         return;
      }
      CamInteractingEventArgs a = new CamInteractingEventArgs ();
      a.feature = (CamEngineObject*)featureInteractions;
      SetPoint (&a.point, x, y);
      cb ((CamTool*)tool, &a);
   }

   /// <summary>Notifies a standard tool's Interacted: the interaction, the features (a native collection), the node and whether it was aborted.</summary>
   public static void NotifyInteracted (IntPtr tool, ToolInteraction interaction, IntPtr features, int nodeIndex, bool aborted)
   {
      CamStandardTool_interacted cb = NativeEngine.EventCallback<CamStandardTool_interacted> ("CamStandardTool_interacted");
      if (cb == null) {
         return;
      }
      CamInteractedEventArgs a = new CamInteractedEventArgs ();
      a.interactionType = (int)interaction;
      a.features = (CamEngineObject*)features;
      a.nodeIndex = nodeIndex;
      a.aborted = aborted;
      cb ((CamTool*)tool, &a);
   }

   /// <summary>Notifies a create tool's FeatureCreated with the new feature.</summary>
   public static void NotifyFeatureCreated (IntPtr tool, IntPtr feature)
   {
      CamCreateTool_featureCreated cb = NativeEngine.EventCallback<CamCreateTool_featureCreated> ("CamCreateTool_featureCreated");
      if (cb == null) {
         return;
      }
      CamFeatureCreatedEventArgs a = new CamFeatureCreatedEventArgs ();
      a.feature = (CamFeature*)feature;
      cb ((CamCreateTool*)tool, &a);
   }

   private static void SetPoint (CamPoint* p, double x, double y)
   {
      p->x = x;
      p->y = y;
      p->z = 0;
   }
}
