// Stand-in for the native engine's class queries that Factory and Loader call (see README).
using System;

namespace Daldatec.Internal.Engine
{
   public sealed partial class Factory
   {
      private static unsafe CamClass* cce_get_object_class (CamEngineObject* obj)
      {
         return (CamClass*)NativeEngine.Obj (obj).Class;
      }

      private static unsafe CamClass* cce_class_gets_parent (CamClass* c)
      {
         return (CamClass*)NativeEngine.ClassOf (c).Parent;
      }

      private static unsafe int cce_class_gets_library (CamClass* c)
      {
         return NativeEngine.ClassOf (c).Library;
      }
   }

   internal sealed partial class Loader
   {
      /// <summary>The managed assembly that the host names for a native library, or null.</summary>
      private static string cce_library_gets_assembly (int library)
      {
         return NativeEngine.LibraryAssembly (library);
      }
   }
}
