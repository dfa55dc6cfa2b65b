// Stand-in for the native engine (it cannot be had; see README): the class ids of the layer,
// geometry, data set, feature, raster and legend wrappers, the layer and view instance ids, and
// the native sizes that Feature, Raster and the geometries report as memory pressure.
// Each class id is the class of the Cam* type its caller casts to; its parent is the class that
// the wrapper's managed base class registers, so Factory's parent walk finds the base wrapper.
using System;

internal static unsafe partial class NativeEngine
{
   /// <summary>The native size of an object: what the host set, else a small default.</summary>
   internal static long MemorySize (void* p)
   {
      return (long)PropOr (p, "MemorySize", 256L);
   }
}

public static unsafe partial class EngineHost
{
   /// <summary>Sets the native size (bytes) that a feature, raster or geometry reports.</summary>
   public static void SetMemorySize (IntPtr obj, long bytes)
   {
      NativeEngine.SetPropValue (obj.ToPointer (), "MemorySize", bytes);
   }
}

internal static unsafe partial class NativeMethods
{
   internal static CamClass* camBitmapLayer_GetSubclassType ()
   {
      return NativeEngine.Class ("CamBitmapLayer", camLayerSet_GetSubclassType ());
   }

   internal static CamClass* camLabelOrganizingLayer_GetSubclassType ()
   {
      return NativeEngine.Class ("CamLabelOrganizingLayer", camLayerSet_GetSubclassType ());
   }

   internal static CamClass* camLoadLayerSet_GetSubclassType ()
   {
      return NativeEngine.Class ("CamLoadLayerSet", camLayerSet_GetSubclassType ());
   }

   internal static CamClass* camTileLayer_GetSubclassType ()
   {
      return NativeEngine.Class ("CamTileLayer", camLayerSet_GetSubclassType ());
   }

   internal static CamClass* camLoadableLayer_GetSubclassType ()
   {
      return NativeEngine.Class ("CamLoadableLayer");
   }

   /// <summary>The layer's instance id (the same whichever function reads it).</summary>
   internal static ulong camLayer_GetInstanceId (CamLayer* layer)
   {
      return NativeEngine.Obj (layer).InstanceId;
   }
}

internal partial class Module1
{
   /// <summary>The class of 3D tile layers.</summary>
   internal static unsafe CamClass* kah ()
   {
      return NativeEngine.Class ("CamTileLayer3D", NativeMethods.camLayerSet_GetSubclassType ());
   }

   /// <summary>The class of 3D views.</summary>
   internal static unsafe CamClass* kat ()
   {
      return NativeEngine.Class ("CamView3", Daldatec.Internal.Engine.dotnet_engine.View.GetTypeId ());
   }

   /// <summary>The class of features.</summary>
   internal static unsafe CamClass* jst ()
   {
      return NativeEngine.Class ("CamFeature");
   }

   /// <summary>The class of feature interactions.</summary>
   internal static unsafe CamClass* kch ()
   {
      return NativeEngine.Class ("CamFeatureInteraction");
   }

   /// <summary>A layer's instance id.</summary>
   internal static unsafe ulong jen (CamLayer* layer)
   {
      return NativeEngine.Obj (layer).InstanceId;
   }

   /// <summary>A view's instance id.</summary>
   internal static unsafe ulong jzf (CamView* view)
   {
      return NativeEngine.Obj (view).InstanceId;
   }

   /// <summary>The native size of a feature in bytes.</summary>
   internal static unsafe long jss (CamFeature* feature)
   {
      return NativeEngine.MemorySize (feature);
   }
}

internal static unsafe partial class NativeModule
{
   internal static CamClass* MultiGeometryClass ()
   {
      return NativeEngine.Class ("CamMultiGeometry", Daldatec.Internal.Engine.dotnet_engine.VectorGeometry.GetTypeId ());
   }

   internal static CamClass* LegendItemClass ()
   {
      return NativeEngine.Class ("CamLegendItem");
   }

   internal static CamClass* CustomLegendItemClass ()
   {
      return NativeEngine.Class ("CamLegendCustomItem", LegendItemClass ());
   }

   internal static CamClass* RasterLegendItemClass ()
   {
      return NativeEngine.Class ("CamLegendRasterItem", LegendItemClass ());
   }

   internal static CamClass* ColorRampLegendItemClass ()
   {
      return NativeEngine.Class ("CamColorRampLegendItem", LegendItemClass ());
   }

   internal static CamClass* PointLegendItemClass ()
   {
      return NativeEngine.Class ("CamLegendPointItem", LegendItemClass ());
   }

   internal static CamClass* LineLegendItemClass ()
   {
      return NativeEngine.Class ("CamLegendLineItem", LegendItemClass ());
   }

   internal static CamClass* PolygonLegendItemClass ()
   {
      return NativeEngine.Class ("CamLegendPolygonItem", LegendItemClass ());
   }

   internal static CamClass* ImageLegendItemClass ()
   {
      return NativeEngine.Class ("CamLegendImageItem", LegendItemClass ());
   }

   internal static CamClass* LegendClass ()
   {
      return NativeEngine.Class ("CamLegend");
   }

   internal static CamClass* OrdinaryLayerClass ()
   {
      // The parent is the class Layer registers (CamLayer_GetClassID).
      return NativeEngine.Class ("CamOrdinaryLayer", NativeEngine.Class ("CamLayer"));
   }

   internal static CamClass* ScreenLayerClass ()
   {
      return NativeEngine.Class ("CamScreenLayer", OrdinaryLayerClass ());
   }

   internal static CamClass* LegendLayerClass ()
   {
      return NativeEngine.Class ("CamLegendLayer", ScreenLayerClass ());
   }

   /// <summary>A layer's instance id.</summary>
   internal static ulong LayerInstanceId (CamLayer* layer)
   {
      return NativeEngine.Obj (layer).InstanceId;
   }
}

internal static unsafe partial class CeDotnetNative
{
   internal static CamClass* CERaster_GetType ()
   {
      return NativeEngine.Class ("CamRaster");
   }

   /// <summary>The native size of a raster in bytes.</summary>
   internal static long CERaster_getAllocatedMemoryInBytes (CamRaster* raster)
   {
      return NativeEngine.MemorySize (raster);
   }

   internal static CamClass* CEFeatureAttribute_GetType ()
   {
      return NativeEngine.Class ("CamFeatureAttribute");
   }
}

internal static unsafe partial class camLineGeometry_Import
{
   internal static CamClass* camLineGeometry_class ()
   {
      return NativeEngine.Class ("CamLineGeometry", Daldatec.Internal.Engine.dotnet_engine.VectorGeometry.GetTypeId ());
   }

   internal static long camLineGeometry_getAllocatedMemoryInBytes (CamLineGeometry* geometry)
   {
      return NativeEngine.MemorySize (geometry);
   }
}

internal static unsafe partial class camPolygonGeometry_Import
{
   internal static CamClass* camPolygonGeometry_class ()
   {
      return NativeEngine.Class ("CamPolygonGeometry", Daldatec.Internal.Engine.dotnet_engine.VectorGeometry.GetTypeId ());
   }

   internal static long camPolygonGeometry_getAllocatedMemoryInBytes (CamPolygonGeometry* geometry)
   {
      return NativeEngine.MemorySize (geometry);
   }
}

internal static unsafe partial class camMeshGeometry_Import
{
   internal static CamClass* camMeshGeometry_class ()
   {
      return NativeEngine.Class ("CamMeshGeometry", Daldatec.Internal.Engine.dotnet_engine.VectorGeometry.GetTypeId ());
   }

   internal static long camMeshGeometry_getAllocatedMemoryInBytes (CamMeshGeometry* geometry)
   {
      return NativeEngine.MemorySize (geometry);
   }
}

internal static unsafe partial class camMultiLineGeometry_Import
{
   internal static CamClass* camMultiLineGeometry_class ()
   {
      return NativeEngine.Class ("CamMultiLineGeometry", Daldatec.Internal.Engine.dotnet_engine.VectorGeometry.GetTypeId ());
   }
}

internal static unsafe partial class camMultiPointGeometry_Import
{
   internal static CamClass* camMultiPointGeometry_class ()
   {
      return NativeEngine.Class ("CamMultiPointGeometry", Daldatec.Internal.Engine.dotnet_engine.VectorGeometry.GetTypeId ());
   }
}

internal static unsafe partial class camMultiPolygonGeometry_Import
{
   internal static CamClass* camMultiPolygonGeometry_class ()
   {
      return NativeEngine.Class ("CamMultiPolygonGeometry", Daldatec.Internal.Engine.dotnet_engine.VectorGeometry.GetTypeId ());
   }
}

internal static unsafe partial class camRasterGeometry_Import
{
   internal static CamClass* camRasterGeometry_class ()
   {
      return NativeEngine.Class ("CamRasterGeometry", Daldatec.Internal.Engine.dotnet_engine.Geometry.GetTypeId ());
   }

   internal static long camRasterGeometry_getAllocatedMemoryInBytes (CamRasterGeometry* geometry)
   {
      return NativeEngine.MemorySize (geometry);
   }
}

namespace Wrap
{
   internal static unsafe partial class DaldatecEngine
   {
      internal static CamClass* GetDataSetIid ()
      {
         return NativeEngine.Class ("CamDataSet");
      }

      internal static CamClass* GetQueryIid ()
      {
         return NativeEngine.Class ("CamQuery");
      }

      internal static CamClass* GetFeatureQueryIid ()
      {
         return NativeEngine.Class ("CamFeatureQuery");
      }
   }
}

namespace Daldatec.Internal.Engine.dotnet_engine
{
   public partial struct CamGeometry { }
   public partial struct CamVectorGeometry { }
   public partial struct CamPointGeometry { }

   internal static unsafe partial class Geometry
   {
      internal static CamClass* GetTypeId ()
      {
         return NativeEngine.Class ("CamGeometry");
      }
   }

   internal static unsafe partial class VectorGeometry
   {
      internal static CamClass* GetTypeId ()
      {
         return NativeEngine.Class ("CamVectorGeometry", Geometry.GetTypeId ());
      }
   }

   internal static unsafe partial class PointGeometry
   {
      internal static CamClass* GetTypeId ()
      {
         return NativeEngine.Class ("CamPointGeometry", VectorGeometry.GetTypeId ());
      }
   }
}

namespace Daldatec.Internal.Engine
{
   public sealed partial class Api
   {
      internal static unsafe CamClass* DataSetSet_getClass ()
      {
         return NativeEngine.Class ("CamDataSetSet", Wrap.DaldatecEngine.GetDataSetIid ());
      }

      internal static unsafe CamClass* FileDataSet_getClass ()
      {
         return NativeEngine.Class ("CamFileDataSet", Wrap.DaldatecEngine.GetDataSetIid ());
      }

      internal static unsafe CamClass* MultiFileDataSet_getClass ()
      {
         return NativeEngine.Class ("CamMultiFileDataSet", FileDataSet_getClass ());
      }
   }

   public sealed partial class Factory
   {
      // The four geometry classes that CreateGeometry matches exactly.
      private static unsafe IntPtr cons_PointGeometry
      {
         get { return new IntPtr (dotnet_engine.PointGeometry.GetTypeId ()); }
      }

      private static unsafe IntPtr cons_LineGeometry
      {
         get { return new IntPtr (camLineGeometry_Import.camLineGeometry_class ()); }
      }

      private static unsafe IntPtr cons_PolygonGeometry
      {
         get { return new IntPtr (camPolygonGeometry_Import.camPolygonGeometry_class ()); }
      }

      private static unsafe IntPtr cons_RasterGeometry
      {
         get { return new IntPtr (camRasterGeometry_Import.camRasterGeometry_class ()); }
      }
   }
}
