/*
 * Factory turns native engine object pointers into managed wrapper objects and creates managed
 * implementation objects for a requested Type. Two static registries map a native class pointer to
 * a wrapper callback and a Type to an implementation callback. Every read and write of the
 * registries locks syncObject_, which the static constructor creates before any other member runs.
 * On a lookup miss, the code asks Loader to register the loaded assemblies and retries. Callbacks
 * are invoked outside the lock.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Daldatec.Engine;

namespace Daldatec.Internal.Engine
{
   public sealed partial class Factory
   {
      private static object syncObject_;
      private static Dictionary<IntPtr, CreateInstanceCallback> createInstance_;
      private static Dictionary<Type, CreateImplCallback> createImpl_;

      /// <summary>
      /// A null pointer gives null. Otherwise the object's native class is looked up, trying in
      /// turn the registry, the assemblies already loaded, the plugin library of the class, and
      /// finally its ancestor classes. If all of these fail, an exception naming the class id is
      /// thrown.
      /// </summary>
      public static unsafe EngineObject CreateInstance (IntPtr ptr)
      {
         CreateInstanceCallback callback;
         IntPtr classId;
         CamEngineObject* cptr;
         EngineObject obj = null;

         if (IntPtr.Zero != ptr) {
            unsafe {
               cptr = (CamEngineObject*)ptr.ToPointer ();
               classId = new IntPtr (cce_get_object_class (cptr));
            }

            callback = FindCreateInstanceCallback (classId);

            // Not able to create the wrapper
            if (callback == null) {

               // Try to find it in loaded assemblies
               Loader.RegisterLoadedAssemblies ();
               callback = FindCreateInstanceCallback (classId);

               // Try to load the assembly
               if (callback == null) {
                  Loader.LoadPlugin ((int)cce_class_gets_library (cce_get_object_class (cptr)));
                  callback = FindCreateInstanceCallback (classId);
               }

               // Try to find a wrapper in a parent implementation
               unsafe {
                unsafe { if (callback == null) {
                  // Walks up the parent chain so that an unregistered subclass is wrapped by the
                  // callback of its nearest registered ancestor. The walk ends at a null parent,
                  // at a class whose parent is itself, or at the first ancestor with a callback.
                  CamClass* c = cce_class_gets_parent (cce_get_object_class (cptr));
                  CamClass* last_parent = null;
                  while (c != null) {
                     if (c == last_parent) {
                        break; // break infinite recursion
                     }
                     IntPtr pc = new IntPtr (c);
                     callback = FindCreateInstanceCallback (pc);
                     if (callback != null) {
                        break; // wrapper found
                     }
                     last_parent = c;
                     c = cce_class_gets_parent (c);
                  }
                  if (callback != null) {
                     // Caches the ancestor's callback under the original class id, so later
                     // objects of this class skip the plugin load and the walk.
                     RegisterCreateInstanceCallback (classId, callback);
                  }
                } }
               }
            }

            // Not able to create the wrapper
            if (callback == null) {
               throw new Exception (string.Format ("Unknown class id {0}.", classId));
            }

            // Create the wrapper
            unsafe {
               IntPtr p = new IntPtr ((void*)cptr);
               // The callback receives the same native pointer and returns the wrapper.
               obj = callback (p);
            }
         }

         return (obj);
      }

      /// <summary>
      /// CreateInstance, with the wrapper cast to T.
      /// </summary>
      public static T CreateInstance<T> (IntPtr ptr) where T : EngineObject
      {
         // A null pointer gives null, and a wrapper of another type throws InvalidCastException.
         return ((T)CreateInstance (ptr));
      }

      /*!class Daldatec.Internal.Engine.CreateInstanceCallback */
      /*!re CreateInstance */
      public static void RegisterCreateInstanceCallback (IntPtr classId, CreateInstanceCallback callback)
      {
         // Indexer assignment replaces any callback already registered for the class id, so the
         // last registration wins.
         Monitor.Enter (syncObject_);
         try {
            createInstance_[classId] = callback;
         } finally {
            Monitor.Exit (syncObject_);
         }
      }

      public static object CreateAttributeVariableImpl (Type type)
      {
         // Unlike CreateInstance, there is no plugin loading or parent search here. Only the
         // registry is checked, with one retry after registering the loaded assemblies, and then
         // InvalidTypeException is thrown.
         if (null == type) {
            throw new ArgumentNullException ("type");
         }

         // Get the callback
         CreateImplCallback callback = FindCreateImplCallback (type);

         // Not able to create the implementation
         if (callback == null) {

            // Try to find it in loaded assemblies
            Loader.RegisterLoadedAssemblies ();
            callback = FindCreateImplCallback (type);
         }

         // Still not able to create the implementation
         if (callback == null) {
            throw new InvalidTypeException (type);
         }

         // Create the implementation
         return (callback ());
      }
      /*!class Daldatec.Internal.Engine.CreateImplCallback */
      /*!re CreateAttributeVariableImpl */
      public static void RegisterCreateAttributeVariableImplCallback (Type type, CreateImplCallback callback)
      {
         Monitor.Enter (syncObject_);
         try {
            // Here the first registration for a type wins and later ones are ignored, the opposite
            // of RegisterCreateInstanceCallback.
            if (!createImpl_.ContainsKey (type)) {
               createImpl_.Add (type, callback);
            }
         } finally {
            Monitor.Exit (syncObject_);
         }
      }



      public static EngineObject CreateFeature (IntPtr ptr)
      {
         return (Feature.create (ptr));
      }

      /*!class Daldatec.Engine.Feature */
      /*!re create */

      public static EngineObject CreateAttributeSet (IntPtr ptr)
      {
         return (AttributeSet.create (ptr));
      }

      /*!class Daldatec.Engine.AttributeSet */
      /*!re create */

      public static EngineObject CreateDrawable (IntPtr ptr)
      {
         return (Drawable.create (ptr));
      }

      /*!class Daldatec.Engine.Drawable */
      /*!re create */

      public static unsafe EngineObject CreateGeometry (IntPtr ptr)
      {
         // A null pointer gives null. The four geometry classes are matched by comparing the
         // native class pointer with cons_PointGeometry and its three siblings, and any other
         // class falls back to CreateInstance and its registry.
         if (ptr == IntPtr.Zero) {
            return (null);
         }

         // Get the native class of the Geometry
         unsafe {
            CamEngineObject* cptr = (CamEngineObject*)ptr.ToPointer ();
            CamClass* cptrClass = cce_get_object_class (cptr);

            if (new IntPtr (cptrClass) == cons_PointGeometry) {
               return (PointGeometry.create (ptr));
            }

            if (new IntPtr (cptrClass) == cons_LineGeometry) {
               return (LineGeometry.create (ptr));
            }

            if (new IntPtr (cptrClass) == cons_PolygonGeometry) {
               return (PolygonGeometry.create (ptr));
            }

            if (new IntPtr (cptrClass) == cons_RasterGeometry) {
               return (RasterGeometry.create (ptr));
            }

            // Subclasses of the four geometry classes fail these exact pointer comparisons and
            // come here.
            return (CreateInstance (ptr));
         }
      }

      /*!class Daldatec.Engine.PointGeometry */
      /*!re create */
      /*!class Daldatec.Engine.LineGeometry */
      /*!re create */
      /*!class Daldatec.Engine.PolygonGeometry */
      /*!re create */
      /*!class Daldatec.Engine.RasterGeometry */
      /*!re create */




      private static CreateInstanceCallback FindCreateInstanceCallback (IntPtr classId)
      {
         // Returns null when no callback is registered; the lock is released even if the lookup
         // throws.
         CreateInstanceCallback callback = null;
         try {
            Monitor.Enter (syncObject_);
            createInstance_.TryGetValue (classId, out callback);
         } finally {
            Monitor.Exit (syncObject_);
         }

         return (callback);
      }
      private static CreateImplCallback FindCreateImplCallback (Type type)
      {
         CreateImplCallback callback = null;
         try {
            Monitor.Enter (syncObject_);
            createImpl_.TryGetValue (type, out callback);
         } finally {
            Monitor.Exit (syncObject_);
         }

         return (callback);
      }
      static Factory ()
      {
         // Runs before any static member, so syncObject_ and both dictionaries exist before the
         // first Monitor.Enter; a null syncObject_ would make Monitor.Enter throw.
         init_Class ();
      }

      private static void init_Class ()
      {
         syncObject_ = new object ();
         createInstance_ = new Dictionary<IntPtr, CreateInstanceCallback> ();
         createImpl_ = new Dictionary<Type, CreateImplCallback> ();
      }

      private Factory ()
      {
         // Throws so that even reflection cannot create an instance, because all members are
         // static.
         throw new InvalidOperationException ("This class can not be instantiated.");
      }
   }
}
