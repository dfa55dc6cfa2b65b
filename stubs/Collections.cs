// Stand-in for the native engine's lists and enumerators (the native engine cannot be had; see
// README). A native list or enumerator is a plain object whose Items are its elements: engine
// objects as IntPtr (the list holds one reference to each), values as managed values (Point,
// string, Atom, ...). The class-id functions the collection wrappers register under are here too.
using System;
using System.Collections.Generic;

internal static unsafe partial class NativeEngine
{
   /// <summary>The number of elements of a native list.</summary>
   internal static int ListCount (IntPtr list)
   {
      lock (Sync) {
         return Obj (list.ToPointer ()).Items.Count;
      }
   }

   /// <summary>The element at index: an IntPtr for an engine object, else the value.</summary>
   internal static object ListGet (IntPtr list, int index)
   {
      lock (Sync) {
         List<object> items = Obj (list.ToPointer ()).Items;
         CheckIndex (index, items.Count);
         return items[index];
      }
   }

   /// <summary>Replaces the element at index, referencing the new one before releasing the old.</summary>
   internal static void ListSet (IntPtr list, int index, object item)
   {
      object old;
      lock (Sync) {
         List<object> items = Obj (list.ToPointer ()).Items;
         CheckIndex (index, items.Count);
         old = items[index];
         ItemAddRef (item);
         items[index] = item;
      }
      ItemRelease (old);
   }

   /// <summary>Inserts an element at index (0..Count); the list takes a reference to an engine object.</summary>
   internal static void ListInsert (IntPtr list, int index, object item)
   {
      lock (Sync) {
         List<object> items = Obj (list.ToPointer ()).Items;
         CheckIndex (index, items.Count + 1);
         ItemAddRef (item);
         items.Insert (index, item);
      }
   }

   internal static void ListRemoveAt (IntPtr list, int index)
   {
      object old;
      lock (Sync) {
         List<object> items = Obj (list.ToPointer ()).Items;
         CheckIndex (index, items.Count);
         old = items[index];
         items.RemoveAt (index);
      }
      ItemRelease (old);
   }

   /// <summary>The first index of an equal element (engine objects compare by pointer), or -1.</summary>
   internal static int ListIndexOf (IntPtr list, object item)
   {
      lock (Sync) {
         return Obj (list.ToPointer ()).Items.IndexOf (item);
      }
   }

   internal static void ListClear (IntPtr list)
   {
      object[] old;
      lock (Sync) {
         List<object> items = Obj (list.ToPointer ()).Items;
         old = items.ToArray ();
         items.Clear ();
      }
      foreach (object item in old) {
         ItemRelease (item);
      }
   }

   private static void CheckIndex (int index, int count)
   {
      if (index < 0 || index >= count) {
         throw new ArgumentOutOfRangeException ("index", index, "The index is outside 0..Count-1.");
      }
   }

   private static void ItemAddRef (object item)
   {
      if (item is IntPtr && (IntPtr)item != IntPtr.Zero) {
         AddRef (((IntPtr)item).ToPointer ());
      }
   }

   private static void ItemRelease (object item)
   {
      if (item is IntPtr && IsLive (((IntPtr)item).ToPointer ())) {
         Release (((IntPtr)item).ToPointer ());
      }
   }

   /// <summary>
   /// Advances a native enumerator (an object whose Items it walks; its position is the
   /// "Position" property, -1 before the first element). False once past the last element.
   /// </summary>
   internal static bool EnumeratorMoveNext (IntPtr enumerator)
   {
      lock (Sync) {
         ObjectRecord r = Obj (enumerator.ToPointer ());
         int pos = Math.Min (EnumeratorPosition (r) + 1, r.Items.Count);
         r.Props["Position"] = pos;
         return pos < r.Items.Count;
      }
   }

   /// <summary>The engine object at the enumerator's position; throws before the first or after the last.</summary>
   internal static IntPtr EnumeratorCurrent (IntPtr enumerator)
   {
      lock (Sync) {
         ObjectRecord r = Obj (enumerator.ToPointer ());
         int pos = EnumeratorPosition (r);
         if (pos < 0 || pos >= r.Items.Count) {
            throw new InvalidOperationException ("The enumerator is positioned before the first or after the last element.");
         }
         return (IntPtr)r.Items[pos];
      }
   }

   internal static void EnumeratorReset (IntPtr enumerator)
   {
      lock (Sync) {
         Obj (enumerator.ToPointer ()).Props["Position"] = -1;
      }
   }

   private static int EnumeratorPosition (ObjectRecord r)
   {
      object pos;
      return r.Props.TryGetValue ("Position", out pos) ? (int)pos : -1;
   }
}

public static unsafe partial class EngineHost
{
   /// <summary>
   /// A new native list of the class (e.g. the class a collection wrapper registers), holding
   /// the items given: engine objects as their native pointers (IntPtr; the list takes its own
   /// reference), values as the managed values of the collection's element type (Point, string,
   /// Atom, double, ...). The caller holds the list's one reference.
   /// </summary>
   public static IntPtr CreateList (IntPtr classId, params object[] items)
   {
      IntPtr list = NativeEngine.New ((CamClass*)classId);
      foreach (object item in items ?? new object[0]) {
         NativeEngine.ListInsert (list, NativeEngine.ListCount (list), item);
      }
      return list;
   }

   /// <summary>The items a native list or enumerator holds now (IntPtr for engine objects).</summary>
   public static object[] ListItems (IntPtr list)
   {
      lock (NativeEngine.Sync) {
         return NativeEngine.Obj (list.ToPointer ()).Items.ToArray ();
      }
   }

   /// <summary>
   /// A new native feature enumerator that walks the features given (native pointers; it takes
   /// a reference to each). The caller holds the enumerator's one reference.
   /// </summary>
   public static IntPtr CreateFeatureEnumerator (params IntPtr[] features)
   {
      IntPtr e = CreateList (new IntPtr (Wrap.DaldatecEngine.GetFeatureEnumeratorIid ()));
      foreach (IntPtr feature in features ?? new IntPtr[0]) {
         NativeEngine.ListInsert (e, NativeEngine.ListCount (e), feature);
      }
      return e;
   }
}

internal partial class Module1
{
   internal static unsafe CamClass* kev ()
   {
      return NativeEngine.Class ("CamEngineObjectCollection");
   }

   internal static unsafe CamClass* kpg ()
   {
      return NativeEngine.Class ("CamFeatureCollection");
   }

   internal static unsafe CamClass* kuc ()
   {
      return NativeEngine.Class ("CamFeatureInteractionCollection");
   }

   internal static unsafe CamClass* kov ()
   {
      return NativeEngine.Class ("CamIdCollection");
   }

   internal static unsafe CamClass* kto ()
   {
      return NativeEngine.Class ("CamPerformanceReportItemCollection");
   }

   internal static unsafe CamClass* kqx ()
   {
      return NativeEngine.Class ("CamPointVisualizerCollection");
   }

   internal static unsafe CamClass* kta ()
   {
      return NativeEngine.Class ("CamTileLayer3DResolutionCollection");
   }
}

internal static unsafe partial class NativeModule
{
   internal static CamClass* DoubleCollectionClassName ()
   {
      return NativeEngine.Class ("CamDoubleCollection");
   }

   internal static CamClass* LayerCollectionClassName ()
   {
      return NativeEngine.Class ("CamLayerCollection");
   }

   internal static CamClass* PresentationObjectCollectionClassName ()
   {
      return NativeEngine.Class ("CamPresentationObjectCollection");
   }

   internal static CamClass* VisualizerCollectionClassName ()
   {
      return NativeEngine.Class ("CamVisualizerCollection");
   }

   internal static CamClass* LegendItemCollectionClass ()
   {
      return NativeEngine.Class ("CamLegendItemCollection");
   }
}

internal static unsafe partial class NativeMethods
{
   internal static CamClass* camLevelOfDetailCollection_GetSubclassType ()
   {
      return NativeEngine.Class ("CamLevelOfDetailCollection");
   }

   internal static CamClass* camOperatorCollection_GetSubclassType ()
   {
      return NativeEngine.Class ("CamOperatorCollection");
   }
}

internal static unsafe partial class CeDotnetNative
{
   internal static CamClass* CEPointCollection_GetType ()
   {
      return NativeEngine.Class ("CamPointCollection");
   }

   /// <summary>The native size of a point list: three doubles (x, y, z) per point.</summary>
   internal static long CEPointCollection_getAllocatedMemoryInBytes (CamFastPointCollection* p)
   {
      return (long)NativeEngine.ListCount (new IntPtr (p)) * 3 * sizeof (double);
   }

   internal static CamClass* CERectangleCollection_GetType ()
   {
      return NativeEngine.Class ("CamRectangleCollection");
   }

   internal static CamClass* CEStringCollection_GetType ()
   {
      return NativeEngine.Class ("CamStringCollection");
   }
}

namespace Wrap
{
   internal static unsafe partial class DaldatecEngine
   {
      internal static CamClass* GetIntCollectionIid ()
      {
         return NativeEngine.Class ("CamIntCollection");
      }

      internal static CamClass* GetFeatureEnumeratorIid ()
      {
         return NativeEngine.Class ("CamFeatureEnumerator");
      }
   }
}

namespace Daldatec.Internal.Engine
{
   public sealed partial class Api
   {
      internal static unsafe CamClass* DataSetCollection_getClass ()
      {
         return NativeEngine.Class ("CamDataSetCollection");
      }
   }
}

namespace Daldatec.Engine
{
   public sealed partial class FeatureAttributeCollection
   {
      private static unsafe CamClass* CamFeatureAttributeCollection_GetClassID ()
      {
         return NativeEngine.Class ("CamFeatureAttributeCollection");
      }
   }
}

internal static unsafe partial class camFloatCollection_Import
{
   internal static CamClass* camFloatCollection_class ()
   {
      return NativeEngine.Class ("CamFloatCollection");
   }
}

internal static unsafe partial class camGeometryCollection_Import
{
   internal static CamClass* camGeometryCollection_class ()
   {
      return NativeEngine.Class ("CamGeometryCollection");
   }
}

internal static unsafe partial class camLineGeometryCollection_Import
{
   internal static CamClass* camLineGeometryCollection_class ()
   {
      return NativeEngine.Class ("CamLineGeometryCollection");
   }
}

internal static unsafe partial class camPolygonGeometryCollection_Import
{
   internal static CamClass* camPolygonGeometryCollection_class ()
   {
      return NativeEngine.Class ("CamPolygonGeometryCollection");
   }
}

internal static unsafe partial class camTriangleCollection_Import
{
   internal static CamClass* camTriangleCollection_class ()
   {
      return NativeEngine.Class ("CamTriangleCollection");
   }
}

internal static unsafe partial class camVectorGeometryCollection_Import
{
   internal static CamClass* camVectorGeometryCollection_class ()
   {
      return NativeEngine.Class ("CamVectorGeometryCollection");
   }
}

public partial struct CamAtomCollection
{
   internal static unsafe CamClass* GetClassIntPtr ()
   {
      return NativeEngine.Class ("CamAtomCollection");
   }
}

public partial struct CamAttributeValueCollection
{
   internal static unsafe CamClass* GetClassIntPtr ()
   {
      return NativeEngine.Class ("CamAttributeValueCollection");
   }
}

public partial struct CamUInt64Collection
{
   internal static unsafe CamClass* GetClassIntPtr ()
   {
      return NativeEngine.Class ("CamUInt64Collection");
   }
}

public partial struct CamEngineObjectEnumerator
{
   internal static unsafe CamClass* CamEngineObjectEnumeratorClassId ()
   {
      return NativeEngine.Class ("CamEngineObjectEnumerator");
   }
}
