using System;
using System.Text;

namespace Daldatec.Internal.Engine {
  #region Converter
  /// <summary>
  /// This static class contains methods for converting .NET
  /// structs to C structs and viceversa.
  /// </summary>
  public partial class Converter {

    public static unsafe Daldatec.Engine.BusyEventArgs ToDotnet( CamBusyEventArgs* obj ) {
        // Factory wraps the native pointer, and the result is cast to EngineObjectCollection. The
        // busy thread value is cast straight to the enum.
        IntPtr busyObjects = new IntPtr( ( (CamBusyEventArgs*) obj )->busyObjects );
        return new Daldatec.Engine.BusyEventArgs( (Daldatec.Engine.BusyThread) ( (CamBusyEventArgs*) obj)->busyThread, (Daldatec.Engine.EngineObjectCollection) Factory.CreateInstance( busyObjects ) );
    }
    public static unsafe Daldatec.Engine.LogEventArgs ToDotnet( CamLogEventArgs* obj ) {
        string msg;
        {
	        CamString* s_ = ( (CamLogEventArgs*) obj)->message;
	        // Reads exactly camstring_length bytes, so the text need not end in a zero byte, and
	        // any zero bytes inside it are kept.
	        msg = new string( (sbyte*) camstring_data( s_ ), 0, (int)camstring_length( s_ ), Encoding.UTF8 );
        }
        return new Daldatec.Engine.LogEventArgs( (Daldatec.Engine.LogLevel) ( (CamLogEventArgs*) obj)->logLevel, msg     );
    }
    public static unsafe Daldatec.Engine.FeatureCreatedEventArgs ToDotnet( CamFeatureCreatedEventArgs* obj ) {
        IntPtr feature = new IntPtr( ( (CamFeatureCreatedEventArgs*) obj )->feature );
        return new Daldatec.Engine.FeatureCreatedEventArgs( (Daldatec.Engine.Feature) Factory.CreateInstance( feature ) );
    }
    public static unsafe Daldatec.Engine.InteractedEventArgs ToDotnet( CamInteractedEventArgs* obj ) {
        Daldatec.Engine.FeatureCollection features;
        {
	        IntPtr features_ = new IntPtr( ( (CamInteractedEventArgs*) obj )->features );
	        features = (Daldatec.Engine.FeatureCollection) Factory.CreateInstance( features_ );
        }
        // The node index and the aborted flag are copied from the native args.
        return new Daldatec.Engine.InteractedEventArgs( (Daldatec.Engine.ToolInteraction) ( (CamInteractedEventArgs*) obj)->interactionType, features, ( (CamInteractedEventArgs*) obj)->nodeIndex, ( (CamInteractedEventArgs*) obj)->aborted     );
    }
    public static unsafe Daldatec.Engine.InteractingEventArgs ToDotnet( CamInteractingEventArgs* obj ) {
        IntPtr feature = new IntPtr( ( (CamInteractingEventArgs*) obj )->feature );
        // The point coordinates are cast to int before being passed on.
        return new Daldatec.Engine.InteractingEventArgs( (Daldatec.Engine.FeatureInteractionCollection) Factory.CreateInstance( feature ), (int) ( (CamInteractingEventArgs*) obj)->point.x, (int) ( (CamInteractingEventArgs*) obj)->point.y     );
    }
    public static unsafe Daldatec.Engine.SelectingEventArgs ToDotnet( CamSelectingEventArgs* obj ) {
        IntPtr features = new IntPtr( ( (CamSelectingEventArgs*) obj )->features );
        // Of the native struct, only p1 and the multiSelect flag are read besides the features
        // pointer.
        return new Daldatec.Engine.SelectingEventArgs( (Daldatec.Engine.IdCollection) Factory.CreateInstance( features ), (int) ( (CamSelectingEventArgs*) obj)->p1.x, (int) ( (CamSelectingEventArgs*) obj)->p1.y, ( (CamSelectingEventArgs*) obj)->multiSelect     );
    }
    public static unsafe Daldatec.Engine.MemoryDataSetEventArgs ToDotnet( CamMemoryDataSetEventArgs* obj ) {
        IntPtr feature = new IntPtr( ( (CamMemoryDataSetEventArgs*) obj )->feature );
        return new Daldatec.Engine.MemoryDataSetEventArgs( (Daldatec.Engine.Feature) Factory.CreateInstance( feature ) );
    }
    public static unsafe Daldatec.Engine.ErrorEventArgs ToDotnet( CamErrorEventArgs* obj ) {
        CamString* message_ = ( (CamErrorEventArgs*) obj)->message;
        return new Daldatec.Engine.ErrorEventArgs( new string( (sbyte*) camstring_data( message_ ), 0, (int)camstring_length( message_ ), Encoding.UTF8 )     );
    }
    public static unsafe Daldatec.Engine.StatusChangedEventArgs ToDotnet( CamGlobalStatusEventArgs* obj ) {
        string identifier;
        {
	        CamString* s_ = ( (CamGlobalStatusEventArgs*) obj)->identifier;
	        identifier = new string( (sbyte*) camstring_data( s_ ), 0, (int)camstring_length( s_ ), Encoding.UTF8 );
        }
        // The fraction is scaled to a whole percentage by truncation, so 0.456 gives 45 and 0.999
        // gives 99. A negative fraction gives a negative value and makes the fourth argument
        // false. The last argument is true only for status code zero.
        return new Daldatec.Engine.StatusChangedEventArgs( ( (CamGlobalStatusEventArgs*) obj)->actionSeqNo, identifier, (int) ( ( (CamGlobalStatusEventArgs*) obj)->fraction * 100 ), ( (CamGlobalStatusEventArgs*) obj)->fraction >= 0, ( (CamGlobalStatusEventArgs*) obj)->statusCode == 0     );
    }
    public static unsafe EventArgs ToDotnet( CamNoEventArgs* obj ) {
        // Ignores the pointer and returns the shared EventArgs.Empty instance.
        return EventArgs.Empty;
    }
    public static unsafe Daldatec.Engine.Triangle ToDotnet( CamTriangle* obj ) {
      Daldatec.Engine.Triangle cs_ = new Daldatec.Engine.Triangle( ( (CamTriangle*) obj)->vertex0, ( (CamTriangle*) obj)->vertex1, ( (CamTriangle*) obj)->vertex2     );
      return cs_;
    }
    public static unsafe string ToDotnet( CamString* obj ) {
      return new string( (sbyte*) camstring_data( (CamString*) obj ), 0, (int)camstring_length( (CamString*) obj ), Encoding.UTF8 );
    }
    public static unsafe Daldatec.Engine.Rectangle ToDotnet( CamRect* obj ) {
      Daldatec.Engine.Rectangle cs_ = new Daldatec.Engine.Rectangle( rect_xmin_get( (CamRect*) obj ), rect_ymin_get( (CamRect*) obj ), rect_xmax_get( (CamRect*) obj ), rect_ymax_get( (CamRect*) obj )     );
      return cs_;
    }
    public static unsafe Daldatec.Engine.Point ToDotnet( CamPoint* obj ) {
      Daldatec.Engine.Point cs_ = new Daldatec.Engine.Point( ( (CamPoint*) obj)->x, ( (CamPoint*) obj)->y, ( (CamPoint*) obj)->z     );
      return cs_;
    }
    public static unsafe Daldatec.Engine.Id ToDotnet( CamId* obj ) {
      Daldatec.Engine.Id cs_ = new Daldatec.Engine.Id( ((CamId*) obj)->dataSetId, ((CamId*) obj)->featureId );
      return cs_;
    }
    public static unsafe System.Drawing.Color ToDotnet( CamColor* obj ) {
      // Each channel is cast to byte first, which keeps only its low eight bits. FromArgb takes
      // alpha first, while the reverse conversion passes red, green, blue, alpha in that order to
      // color_init.
      return System.Drawing.Color.FromArgb( (int) (byte)( (CamColor*) obj)->alpha, (int) (byte)( (CamColor*) obj)->red, (int) (byte)( (CamColor*) obj)->green, (int) (byte)( (CamColor*) obj)->blue );
    }
    public static unsafe Daldatec.Engine.Box ToDotnet( CamBox* obj ) {
      // The x and y bounds are read with the rect getters on the box pointer cast to CamRect*;
      // only z comes from the box getters.
      Daldatec.Engine.Box cs_ = new Daldatec.Engine.Box( rect_xmin_get( (CamRect*) obj ), rect_ymin_get( (CamRect*) obj ), box_zmin_get( obj ), rect_xmax_get( (CamRect*) obj ), rect_ymax_get( (CamRect*) obj ), box_zmax_get( obj )     );
      return cs_;
    }
    public static Daldatec.Engine.Atom ToDotnet(uint obj) {
      Daldatec.Engine.Atom cs_ = new Daldatec.Engine.Atom( obj );
      return cs_;
    }
    /// <summary>
    /// Writes into a caller-supplied struct without allocating anything, so the pointer must refer
    /// to valid storage.
    /// </summary>
    public static unsafe CamTriangle* ToEngine( CamTriangle* a, Daldatec.Engine.Triangle obj ) {
      triangle_init( a, obj.Vertex0, obj.Vertex1, obj.Vertex2 );
      return a;
    }
    public static unsafe CamRect* ToEngine( CamRect* a, Daldatec.Engine.Rectangle obj ) {
      rect_init( a, obj.XMin, obj.YMin, obj.XMax, obj.YMax );
      return a;
    }
    public static unsafe CamPoint* ToEngine( CamPoint* a, Daldatec.Engine.Point obj ) {
      point_init( a, obj.X, obj.Y, obj.Z );
      return a;
    }
    public static unsafe CamId* ToEngine( CamId* a, Daldatec.Engine.Id obj ) {
      id_init( a, obj.DataSetId, obj.FeatureId );
      return a;
    }
    public static unsafe CamColor* ToEngine( CamColor* a, System.Drawing.Color obj ) {
      color_init( a, obj.R, obj.G, obj.B, obj.A );
      return a;
    }
    public static unsafe CamBox* ToEngine( CamBox* a, Daldatec.Engine.Box obj ) {
      box_init( a, obj.XMin, obj.YMin, obj.ZMin, obj.XMax, obj.YMax, obj.ZMax );
      return a;
    }
    public static uint ToEngine(Daldatec.Engine.Atom obj) {
      return obj.atom_;
    }
    private Converter() {
    }
  }
  #endregion	// Converter
}
