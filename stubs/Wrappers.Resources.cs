// Stand-in for the native engine (see README): the class ids of the resource wrappers
// (projections, visualizers, operators, texture maps and map appliers, symbols, line styles,
// materials, palettes, conditions, undefined values, configuration, profiling, snapshots,
// presentation objects, label settings, sun position, update region). Each returns the class of
// the Cam* type its caller casts to; its parent is the class that the wrapper's managed base class
// registers, so Factory's parent walk finds the base wrapper. A class whose managed base registers
// nothing (ResourceObject, EngineObject, Operator) is a root.
using System;

internal partial class Module1
{
   // Projections: parent CmnProjection (Projection).
   internal static unsafe CamClass* CmnProjection ()
   {
      return NativeEngine.Class ("CamProjection");
   }

   internal static unsafe CamClass* CmnLongLatProjection ()
   {
      return NativeEngine.Class ("CamLoLa", CmnProjection ());
   }

   internal static unsafe CamClass* CmnMercatorProjection ()
   {
      return NativeEngine.Class ("CamMercator", CmnProjection ());
   }

   internal static unsafe CamClass* CmnMillerCylindricalProjection ()
   {
      return NativeEngine.Class ("CamMiller", CmnProjection ());
   }

   internal static unsafe CamClass* CmnNonGeoreferencedProjection ()
   {
      return NativeEngine.Class ("CamRectangularProjection", CmnProjection ());
   }

   internal static unsafe CamClass* CmnDynamicLocalProjection ()
   {
      return NativeEngine.Class ("CamDynamicLocalProjection", CmnProjection ());
   }

   internal static unsafe CamClass* CmnEquidistantCylindricalProjection ()
   {
      return NativeEngine.Class ("CamEquidistantCylindrical", CmnProjection ());
   }

   internal static unsafe CamClass* CmnEquidistantCylindricalAngularProjection ()
   {
      return NativeEngine.Class ("CamEquidistantCylindricalAngularProjection", CmnProjection ());
   }

   internal static unsafe CamClass* CmnNewZealandMapGrid ()
   {
      return NativeEngine.Class ("CamNewZealandMapGrid", CmnProjection ());
   }

   internal static unsafe CamClass* CmnAzimuthalEqualAreaProj ()
   {
      return NativeEngine.Class ("CamAzimuthalEqualArea", CmnProjection ());
   }

   internal static unsafe CamClass* CmnAzimuthalEquidistantProj ()
   {
      return NativeEngine.Class ("CamAzimuthalEquidistant", CmnProjection ());
   }

   internal static unsafe CamClass* CmnCassiniSoldnerProj ()
   {
      return NativeEngine.Class ("CamCassiniSoldner", CmnProjection ());
   }

   internal static unsafe CamClass* CmnKrovakNorthOrientedProj ()
   {
      return NativeEngine.Class ("CamKrovak", CmnProjection ());
   }

   internal static unsafe CamClass* CmnLabordeObliqueMercatorProj ()
   {
      return NativeEngine.Class ("CamLabordeObliqueMercator", CmnProjection ());
   }

   internal static unsafe CamClass* CmnLambertConformalConicProj ()
   {
      return NativeEngine.Class ("CamLambertConformalConic2SP", CmnProjection ());
   }

   internal static unsafe CamClass* CmnAlbersEqualAreaConicProj ()
   {
      return NativeEngine.Class ("CamAlbersEqualAreaConic", CmnProjection ());
   }

   internal static unsafe CamClass* CmnHotineObliqueMercatorProj ()
   {
      return NativeEngine.Class ("CamHotineObliqueMercator", CmnProjection ());
   }

   // Visualizers.
   /// <summary>PointVisualizerSet: parent PointVisualizer.</summary>
   internal static unsafe CamClass* jvg ()
   {
      return NativeEngine.Class ("CamPointVisSet", Daldatec.Internal.Engine.Api.PointVisualizer_getClass ());
   }

   /// <summary>PolygonVisualizer: parent Visualizer.</summary>
   internal static unsafe CamClass* jvm ()
   {
      return NativeEngine.Class ("CamPolygonVis", NativeModule.VisualizerClassName ());
   }

   /// <summary>MeshVisualizer: parent Visualizer.</summary>
   internal static unsafe CamClass* jvu ()
   {
      return NativeEngine.Class ("CamMeshVis", NativeModule.VisualizerClassName ());
   }

   /// <summary>RasterVisualizer: parent Visualizer.</summary>
   internal static unsafe CamClass* jvi ()
   {
      return NativeEngine.Class ("CamRasterVis", NativeModule.VisualizerClassName ());
   }

   /// <summary>S52Visualizer: parent Visualizer.</summary>
   internal static unsafe CamClass* jvw ()
   {
      return NativeEngine.Class ("CamS52Visualizer", NativeModule.VisualizerClassName ());
   }

   /// <summary>VisualizerSet: parent Visualizer.</summary>
   internal static unsafe CamClass* jvp ()
   {
      return NativeEngine.Class ("CamVisSet", NativeModule.VisualizerClassName ());
   }

   /// <summary>CompositeLineVisualizer: parent VisualizerSet.</summary>
   internal static unsafe CamClass* jvr ()
   {
      return NativeEngine.Class ("CamCompositeLineVis", jvp ());
   }

   // Operators (Operator registers no class).
   /// <summary>UnaryOperator: a root.</summary>
   internal static unsafe CamClass* jwd ()
   {
      return NativeEngine.Class ("CamUnaryOp");
   }

   /// <summary>ReadOperator: a root.</summary>
   internal static unsafe CamClass* jwf ()
   {
      return NativeEngine.Class ("CamReadOp");
   }

   /// <summary>Generator: a root.</summary>
   internal static unsafe CamClass* jwb ()
   {
      return NativeEngine.Class ("CamGenerator");
   }

   /// <summary>GeoTextureMapOperator: a root.</summary>
   internal static unsafe CamClass* kbl ()
   {
      return NativeEngine.Class ("CamGeoTextureMapOp");
   }

   /// <summary>GroundMarkOperator: parent UnaryOperator.</summary>
   internal static unsafe CamClass* kbn ()
   {
      return NativeEngine.Class ("CamGroundMarkOp", jwd ());
   }

   /// <summary>ProjectOperator: parent UnaryOperator.</summary>
   internal static unsafe CamClass* jwm ()
   {
      return NativeEngine.Class ("CamProjectOp", jwd ());
   }

   /// <summary>RectangleClipOperator: parent UnaryOperator.</summary>
   internal static unsafe CamClass* jwq ()
   {
      return NativeEngine.Class ("CamRectClipOp", jwd ());
   }

   /// <summary>SplitOperator: parent UnaryOperator.</summary>
   internal static unsafe CamClass* jwo ()
   {
      return NativeEngine.Class ("CamSplitOp", jwd ());
   }

   /// <summary>VisualizationOperator: parent UnaryOperator.</summary>
   internal static unsafe CamClass* jwj ()
   {
      return NativeEngine.Class ("CamRenderOp", jwd ());
   }

   // Texture maps and map appliers.
   /// <summary>TextureMap: parent Map.</summary>
   internal static unsafe CamClass* kav ()
   {
      return NativeEngine.Class ("CamTextureMap", kau ());
   }

   /// <summary>ImageTextureMap: parent TextureMap.</summary>
   internal static unsafe CamClass* kay ()
   {
      return NativeEngine.Class ("CamImageTextureMap", kav ());
   }

   /// <summary>MapApplier: a root.</summary>
   internal static unsafe CamClass* kaz ()
   {
      return NativeEngine.Class ("CamMapApplier");
   }

   /// <summary>TiledMapApplier: parent MapApplier.</summary>
   internal static unsafe CamClass* kbb ()
   {
      return NativeEngine.Class ("CamTiledMapApplier", kaz ());
   }

   /// <summary>DirectionMapApplier: parent MapApplier.</summary>
   internal static unsafe CamClass* kbd ()
   {
      return NativeEngine.Class ("CamDirectionMapApplier", kaz ());
   }

   /// <summary>Symbol3D: parent Symbol.</summary>
   internal static unsafe CamClass* kad ()
   {
      return NativeEngine.Class ("CamSymbol3", Constants.izp ());
   }

   // Roots on EngineObject.
   /// <summary>Configuration.</summary>
   internal static unsafe CamClass* kdl ()
   {
      return NativeEngine.Class ("CamConfiguration");
   }

   /// <summary>ConfigurationParameters.</summary>
   internal static unsafe CamClass* kdf ()
   {
      return NativeEngine.Class ("CamConfigurationParameters");
   }

   /// <summary>CreateToolParameters.</summary>
   internal static unsafe CamClass* kcv ()
   {
      return NativeEngine.Class ("CamCreateToolParameters");
   }

   /// <summary>PerformanceReport.</summary>
   internal static unsafe CamClass* kca ()
   {
      return NativeEngine.Class ("CamPerformanceReport");
   }

   /// <summary>PerformanceReportItem.</summary>
   internal static unsafe CamClass* kce ()
   {
      return NativeEngine.Class ("CamPerformanceReportItem");
   }

   /// <summary>Profiler.</summary>
   internal static unsafe CamClass* kbv ()
   {
      return NativeEngine.Class ("CamProfiler");
   }

   /// <summary>Snapshot.</summary>
   internal static unsafe CamClass* jyj ()
   {
      return NativeEngine.Class ("CamSnapshot");
   }
}

internal static unsafe partial class NativeModule
{
   /// <summary>Visualizer: a root.</summary>
   internal static CamClass* VisualizerClassName ()
   {
      return NativeEngine.Class ("CamVisualizer");
   }

   /// <summary>RasterSymbol: parent Symbol.</summary>
   internal static CamClass* RasterSymbolClassName ()
   {
      return NativeEngine.Class ("CamRasterSymbol", Constants.izp ());
   }

   /// <summary>SvgSymbol: parent Symbol.</summary>
   internal static CamClass* SvgSymbolClassName ()
   {
      return NativeEngine.Class ("CamSvgSymbol", Constants.izp ());
   }

   /// <summary>ComplexLineStyle: parent LineStyle.</summary>
   internal static CamClass* ComplexLineStyleClassName ()
   {
      return NativeEngine.Class ("CamComplexLine", Constants.izd ());
   }

   /// <summary>DashedLineStyle: parent LineStyle.</summary>
   internal static CamClass* DashedLineStyleClassName ()
   {
      return NativeEngine.Class ("CamDashedLine", Constants.izd ());
   }

   /// <summary>LayeredLineStyle: parent LineStyle.</summary>
   internal static CamClass* LayeredLineStyleClassName ()
   {
      return NativeEngine.Class ("CamLayeredLineStyle", Constants.izd ());
   }

   /// <summary>PresentationObject: a root.</summary>
   internal static CamClass* PresentationObjectClassName ()
   {
      return NativeEngine.Class ("CamPresentationObject");
   }
}

internal static unsafe partial class NativeMethods
{
   /// <summary>FunnelOperator: a root.</summary>
   internal static CamClass* camFunnelOperator_GetSubclassType ()
   {
      return NativeEngine.Class ("CamFunnelOp");
   }

   /// <summary>SwitchOperator: parent FunnelOperator.</summary>
   internal static CamClass* camSwitchOperator_GetSubclassType ()
   {
      return NativeEngine.Class ("CamSwitchOp", camFunnelOperator_GetSubclassType ());
   }

   /// <summary>SpyOperator: parent UnaryOperator.</summary>
   internal static CamClass* camSpyOperator_GetSubclassType ()
   {
      return NativeEngine.Class ("CamSpyOp", Module1.jwd ());
   }

   /// <summary>LevelOfDetailOperator: a root.</summary>
   internal static CamClass* camLevelOfDetailOperator_GetSubclassType ()
   {
      return NativeEngine.Class ("CamLevelOfDetailOp");
   }
}

internal static unsafe partial class CeDotnetNative
{
   /// <summary>Condition: a root.</summary>
   internal static CamClass* CECondition_GetType ()
   {
      return NativeEngine.Class ("CamCondition");
   }

   /// <summary>UndefinedFloatValue: parent UndefinedValue.</summary>
   internal static CamClass* CEUndefinedFloatValue_GetType ()
   {
      return NativeEngine.Class ("CamUndefinedFloatValue", CamUndefinedValue.CamUndefinedValueClassId ());
   }

   /// <summary>UndefinedIntValue: parent UndefinedValue.</summary>
   internal static CamClass* CEUndefinedIntValue_GetType ()
   {
      return NativeEngine.Class ("CamUndefinedIntValue", CamUndefinedValue.CamUndefinedValueClassId ());
   }
}

internal static unsafe partial class Constants
{
   /// <summary>LineStyle: a root.</summary>
   internal static CamClass* izd ()
   {
      return NativeEngine.Class ("CamLineStyle");
   }

   /// <summary>Symbol: a root.</summary>
   internal static CamClass* izp ()
   {
      return NativeEngine.Class ("CamSymbol");
   }
}

public partial struct CamMaterial
{
   /// <summary>Material: a root.</summary>
   internal static unsafe CamClass* CamMaterialClassId ()
   {
      return NativeEngine.Class ("CamMaterial");
   }
}

public partial struct CamPalette
{
   /// <summary>Palette: a root.</summary>
   internal static unsafe CamClass* CamPaletteClassId ()
   {
      return NativeEngine.Class ("CamPalette");
   }
}

public partial struct CamUndefinedValue
{
   /// <summary>UndefinedValue: a root.</summary>
   internal static unsafe CamClass* CamUndefinedValueClassId ()
   {
      return NativeEngine.Class ("CamUndefinedValue");
   }
}

namespace Wrap
{
   internal static unsafe partial class DaldatecEngine
   {
      /// <summary>ProjectParameters: a root.</summary>
      internal static CamClass* GetProjectParametersIid ()
      {
         return NativeEngine.Class ("CamProjectParams");
      }

      // Projections: parent Module1.CmnProjection (Projection).
      internal static CamClass* GetOrthographicProjectionIid ()
      {
         return NativeEngine.Class ("CamOrthographic", Module1.CmnProjection ());
      }

      internal static CamClass* GetPolarStereographicProjectionIid ()
      {
         return NativeEngine.Class ("CamPolarStereographic", Module1.CmnProjection ());
      }

      internal static CamClass* GetPolynomialProjectionIid ()
      {
         return NativeEngine.Class ("CamPolynomialProjection", Module1.CmnProjection ());
      }

      internal static CamClass* GetRosenmundObliqueMercatorProjectionIid ()
      {
         return NativeEngine.Class ("CamRosenmundObliqueMercator", Module1.CmnProjection ());
      }

      internal static CamClass* GetRotatedProjectionIid ()
      {
         return NativeEngine.Class ("CamRotatedProjection", Module1.CmnProjection ());
      }

      internal static CamClass* GetStereographicProjectionIid ()
      {
         return NativeEngine.Class ("CamStereographic", Module1.CmnProjection ());
      }

      internal static CamClass* GetTransverseMercatorProjectionIid ()
      {
         return NativeEngine.Class ("CamTransverseMercator", Module1.CmnProjection ());
      }

      internal static CamClass* GetUtmProjectionIid ()
      {
         return NativeEngine.Class ("CamUTM", Module1.CmnProjection ());
      }

      /// <summary>
      /// Adds a reference to the object whose address the caller keeps in a 32-bit slot
      /// (NativeRefPtr, a 32-bit layout compiled as it is).
      /// </summary>
      internal static void AddRef (uint obj)
      {
         NativeEngine.AddRef ((void*)obj);
      }

      /// <summary>Releases a reference to a native object.</summary>
      internal static void Release (CamRefCnt* obj)
      {
         NativeEngine.Release (obj);
      }
   }
}

namespace Daldatec.Internal.Engine
{
   public sealed partial class Api
   {
      /// <summary>LineVisualizer: parent Visualizer.</summary>
      internal static unsafe CamClass* LineVisualizer_getClass ()
      {
         return NativeEngine.Class ("CamLineVis", NativeModule.VisualizerClassName ());
      }

      /// <summary>PointVisualizer: parent Visualizer.</summary>
      internal static unsafe CamClass* PointVisualizer_getClass ()
      {
         return NativeEngine.Class ("CamPointVis", NativeModule.VisualizerClassName ());
      }

      /// <summary>SymbolVisualizer: parent PointVisualizer.</summary>
      internal static unsafe CamClass* SymbolVisualizer_getClass ()
      {
         return NativeEngine.Class ("CamSymbolVis", PointVisualizer_getClass ());
      }

      /// <summary>TextVisualizer: parent PointVisualizer.</summary>
      internal static unsafe CamClass* TextVisualizer_getClass ()
      {
         return NativeEngine.Class ("CamTextVis", PointVisualizer_getClass ());
      }

      /// <summary>LabelOrganizingSettings: a root.</summary>
      internal static unsafe CamClass* LabelOrganizingSettings_getClass ()
      {
         return NativeEngine.Class ("CamLabelOrganizingSettings");
      }

      /// <summary>LeadLineSettings: a root.</summary>
      internal static unsafe CamClass* LeadLineSettings_getClass ()
      {
         return NativeEngine.Class ("CamLeadLineSettings");
      }
   }
}

namespace Daldatec.Internal.Engine.dotnet_engine
{
   public partial struct CamSunPosition { }

   public partial struct CamUpdateRegion { }

   internal static unsafe partial class SunPosition
   {
      /// <summary>SunPosition: a root.</summary>
      internal static CamClass* GetTypeId ()
      {
         return NativeEngine.Class ("CamSunPosition");
      }
   }

   internal static unsafe partial class UpdateRegion
   {
      /// <summary>UpdateRegion: a root.</summary>
      internal static CamClass* GetTypeId ()
      {
         return NativeEngine.Class ("CamUpdateRegion");
      }
   }
}
