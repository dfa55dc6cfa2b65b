// Stand-in for the native map engine, which is not in the repository and cannot be had (see
// README). It is not the engine: it keeps native classes and objects as plain records so that the
// managed wrappers can run. A class is a record (name, parent, library id) at a stable unmanaged
// address; an object is a small unmanaged block whose state (class, reference count, instance id,
// property values, list items, callbacks) sits in a table keyed by that address.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

internal static unsafe partial class NativeEngine
{
   internal sealed class ClassRecord
   {
      public string Name;
      public IntPtr Parent;
      public int Library;
   }

   internal sealed class ObjectRecord
   {
      public IntPtr Class;
      public int RefCount;
      public ulong InstanceId;
      public readonly Dictionary<string, object> Props = new Dictionary<string, object> ();
      public readonly List<object> Items = new List<object> ();
      public readonly Dictionary<string, Delegate> Callbacks = new Dictionary<string, Delegate> ();
   }

   internal static readonly object Sync = new object ();
   private static readonly Dictionary<string, IntPtr> classesByName_ = new Dictionary<string, IntPtr> ();
   private static readonly Dictionary<IntPtr, ClassRecord> classes_ = new Dictionary<IntPtr, ClassRecord> ();
   private static readonly Dictionary<IntPtr, ObjectRecord> objects_ = new Dictionary<IntPtr, ObjectRecord> ();
   private static readonly Dictionary<int, string> libraryAssemblies_ = new Dictionary<int, string> ();
   private static ulong nextInstanceId_;

   /// <summary>
   /// The class of that name, made on first use with the given parent and library; a class first
   /// named without a parent takes the parent given later.
   /// </summary>
   internal static CamClass* Class (string name, CamClass* parent = null, int library = 0)
   {
      lock (Sync) {
         IntPtr c;
         if (!classesByName_.TryGetValue (name, out c)) {
            c = Marshal.AllocHGlobal (IntPtr.Size);
            classesByName_.Add (name, c);
            classes_.Add (c, new ClassRecord { Name = name, Parent = new IntPtr (parent), Library = library });
         } else if (classes_[c].Parent == IntPtr.Zero) {
            classes_[c].Parent = new IntPtr (parent);
         }
         return (CamClass*)c;
      }
   }

   internal static ClassRecord ClassOf (CamClass* c)
   {
      lock (Sync) {
         ClassRecord r;
         classes_.TryGetValue (new IntPtr (c), out r);
         return r;
      }
   }

   /// <summary>A new object of the class, holding one reference for its creator.</summary>
   internal static IntPtr New (CamClass* c)
   {
      IntPtr p = Marshal.AllocHGlobal (4 * IntPtr.Size);
      lock (Sync) {
         objects_.Add (p, new ObjectRecord { Class = new IntPtr (c), RefCount = 1, InstanceId = ++nextInstanceId_ });
      }
      return p;
   }

   internal static ObjectRecord Obj (void* p)
   {
      lock (Sync) {
         ObjectRecord r;
         if (p == null || !objects_.TryGetValue (new IntPtr (p), out r)) {
            throw new InvalidOperationException ("Not a live native object.");
         }
         return r;
      }
   }

   /// <summary>An object's property, or the default when it was never set.</summary>
   internal static object PropOr (void* p, string name, object defaultValue)
   {
      lock (Sync) {
         object v;
         return Obj (p).Props.TryGetValue (name, out v) ? v : defaultValue;
      }
   }

   internal static void SetPropValue (void* p, string name, object value)
   {
      lock (Sync) {
         Obj (p).Props[name] = value;
      }
   }

   internal static bool IsLive (void* p)
   {
      lock (Sync) {
         return objects_.ContainsKey (new IntPtr (p));
      }
   }

   internal static void AddRef (void* p)
   {
      lock (Sync) {
         Obj (p).RefCount++;
      }
   }

   /// <summary>Drops one reference; at zero the object releases what its items hold and is freed.</summary>
   internal static void Release (void* p)
   {
      ObjectRecord r;
      lock (Sync) {
         r = Obj (p);
         if (--r.RefCount > 0) {
            return;
         }
         objects_.Remove (new IntPtr (p));
      }
      foreach (object item in r.Items) {
         if (item is IntPtr && IsLive (((IntPtr)item).ToPointer ())) {
            Release (((IntPtr)item).ToPointer ());
         }
      }
      Marshal.FreeHGlobal (new IntPtr (p));
   }

   private static readonly List<string> atoms_ = new List<string> { null };
   private static readonly Dictionary<string, uint> atomIds_ = new Dictionary<string, uint> ();

   /// <summary>A native string: a block of two words, the UTF-8 bytes and their length.</summary>
   internal static CamString* NewString (string value)
   {
      byte[] bytes = System.Text.Encoding.UTF8.GetBytes (value ?? "");
      IntPtr* s = (IntPtr*)Marshal.AllocHGlobal (2 * IntPtr.Size);
      s[0] = Marshal.AllocHGlobal (bytes.Length + 1);
      Marshal.Copy (bytes, 0, s[0], bytes.Length);
      ((byte*)s[0])[bytes.Length] = 0;
      s[1] = new IntPtr (bytes.Length);
      return (CamString*)s;
   }

   internal static void FreeString (CamString* s)
   {
      if (s != null) {
         Marshal.FreeHGlobal (((IntPtr*)s)[0]);
         Marshal.FreeHGlobal (new IntPtr (s));
      }
   }

   /// <summary>The atom of a string: equal strings give equal atoms; 0 is no atom.</summary>
   internal static uint Atom (string name)
   {
      lock (Sync) {
         uint id;
         if (!atomIds_.TryGetValue (name, out id)) {
            id = (uint)atoms_.Count;
            atoms_.Add (name);
            atomIds_.Add (name, id);
         }
         return id;
      }
   }

   internal static string AtomName (uint atom)
   {
      lock (Sync) {
         return atom < atoms_.Count ? atoms_[(int)atom] : null;
      }
   }

   internal static void SetLibraryAssembly (int library, string assembly)
   {
      lock (Sync) {
         libraryAssemblies_[library] = assembly;
      }
   }

   internal static string LibraryAssembly (int library)
   {
      lock (Sync) {
         string a;
         libraryAssemblies_.TryGetValue (library, out a);
         return a;
      }
   }
}

/// <summary>
/// Stand-in for the host program's part (see README): what a host does that no managed API
/// offers.
/// </summary>
public static unsafe partial class EngineHost
{
   /// <summary>The class of that name; a new one gets the parent and library given.</summary>
   public static IntPtr DefineClass (string name, IntPtr parent, int library)
   {
      return new IntPtr (NativeEngine.Class (name, (CamClass*)parent, library));
   }

   /// <summary>A new native object of the class; the caller holds its one reference.</summary>
   public static IntPtr CreateObject (IntPtr classId)
   {
      return NativeEngine.New ((CamClass*)classId);
   }

   public static void Release (IntPtr obj)
   {
      NativeEngine.Release (obj.ToPointer ());
   }

   public static int ReferenceCount (IntPtr obj)
   {
      return NativeEngine.IsLive (obj.ToPointer ()) ? NativeEngine.Obj (obj.ToPointer ()).RefCount : 0;
   }

   /// <summary>Names the managed assembly (a path or a name) that serves a native library.</summary>
   public static void SetLibraryAssembly (int library, string assembly)
   {
      NativeEngine.SetLibraryAssembly (library, assembly);
   }
}

internal partial class Module1
{
   /// <summary>Adds a reference to a native object.</summary>
   internal static unsafe void ile (CamRefCnt* p)
   {
      NativeEngine.AddRef (p);
   }

   /// <summary>Releases a reference to a native object.</summary>
   internal static unsafe void ild (CamRefCnt* p)
   {
      NativeEngine.Release (p);
   }

   /// <summary>The class of native maps.</summary>
   internal static unsafe CamClass* kau ()
   {
      return NativeEngine.Class ("CamMap");
   }
}

internal static unsafe partial class Constants
{
   /// <summary>Releases a reference to a native object.</summary>
   internal static void ild (CamRefCnt* p)
   {
      NativeEngine.Release (p);
   }
}

/// <summary>A native atom: its number in the atom table.</summary>
public partial struct CamAtom
{
   internal uint id;

   public static explicit operator CamAtom (uint atom)
   {
      return new CamAtom { id = atom };
   }
}

namespace Daldatec.Internal.Engine
{
   public partial class Converter
   {
      /// <summary>The atom's string, from the atom table.</summary>
      internal static string ToDotnet (CamAtom atom)
      {
         return NativeEngine.AtomName (atom.id);
      }
   }
}
