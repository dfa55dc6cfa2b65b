// Stand-in for the native engine (see README): the native value types that the value wrappers
// hold (brush, pen, transform, rectangle set, 3D tile resolution) and the calls that compare and
// free them, the colour layout, the predefined coordinate reference systems and the class ids of
// Crs and AngleUnit, and the byte copy and reference calls of ByteArray. A native value is a block
// from Marshal.AllocHGlobal whose length the stand-in remembers; two values are equal when their
// blocks hold the same bytes. The stand-in's values hold nothing that needs tearing down.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

[StructLayout (LayoutKind.Sequential, Size = 24)]
public partial struct CamTileLayer3DResolution { }

public partial struct CamColor
{
   public byte red;
   public byte green;
   public byte blue;
   public byte alpha;
}

internal static unsafe partial class NativeEngine
{
   private static readonly Dictionary<IntPtr, int> values_ = new Dictionary<IntPtr, int> ();

   /// <summary>A new native value holding the bytes given.</summary>
   internal static IntPtr NewValue (byte[] bytes)
   {
      IntPtr p = Marshal.AllocHGlobal (Math.Max (bytes.Length, 1));
      Marshal.Copy (bytes, 0, p, bytes.Length);
      lock (Sync) {
         values_[p] = bytes.Length;
      }
      return p;
   }

   internal static bool IsLiveValue (void* p)
   {
      lock (Sync) {
         return values_.ContainsKey (new IntPtr (p));
      }
   }

   /// <summary>Throws unless p is null or a live native value.</summary>
   internal static void CheckValue (void* p)
   {
      if (p != null && !IsLiveValue (p)) {
         throw new InvalidOperationException ("Not a live native value.");
      }
   }

   /// <summary>Frees a block from AllocHGlobal (a native value or not); null does nothing.</summary>
   internal static void FreeValue (void* p)
   {
      if (p == null) {
         return;
      }
      lock (Sync) {
         values_.Remove (new IntPtr (p));
      }
      Marshal.FreeHGlobal (new IntPtr (p));
   }

   /// <summary>Two native values are equal when they hold the same bytes; null equals only null.</summary>
   internal static bool ValueEquals (void* a, void* b)
   {
      if (a == b) {
         return true;
      }
      if (a == null || b == null) {
         return false;
      }
      int na, nb;
      lock (Sync) {
         if (!values_.TryGetValue (new IntPtr (a), out na) || !values_.TryGetValue (new IntPtr (b), out nb)) {
            throw new InvalidOperationException ("Not a live native value.");
         }
      }
      if (na != nb) {
         return false;
      }
      for (int i = 0; i < na; i++) {
         if (((byte*)a)[i] != ((byte*)b)[i]) {
            return false;
         }
      }
      return true;
   }
}

public static unsafe partial class EngineHost
{
   /// <summary>
   /// A new native value (brush, pen, transform, rectangle set, 3D tile resolution) holding the
   /// doubles given; the value wrapper it is given to frees it.
   /// </summary>
   public static IntPtr CreateValue (params double[] values)
   {
      byte[] bytes = new byte[values.Length * sizeof (double)];
      Buffer.BlockCopy (values, 0, bytes, 0, bytes.Length);
      return NativeEngine.NewValue (bytes);
   }

   /// <summary>True from CreateValue until the value is freed.</summary>
   public static bool IsValueLive (IntPtr value)
   {
      return NativeEngine.IsLiveValue (value.ToPointer ());
   }
}

namespace Daldatec.Internal.Engine
{
   public sealed partial class Api
   {
      internal static unsafe void CamBrush_destruct (CamBrush* brush)
      {
         NativeEngine.CheckValue (brush);
      }

      internal static unsafe void CamPen_destruct (CamPen* pen)
      {
         NativeEngine.CheckValue (pen);
      }

      internal static unsafe void _DALDATEC_pFree (void* p)
      {
         NativeEngine.FreeValue (p);
      }

      internal static unsafe bool CamBrush_equal (CamBrush* a, CamBrush* b)
      {
         return NativeEngine.ValueEquals (a, b);
      }

      internal static unsafe bool CamPen_equal (CamPen* a, CamPen* b)
      {
         return NativeEngine.ValueEquals (a, b);
      }
   }
}

namespace Daldatec.Internal.Engine.dotnet_engine
{
   public partial struct CamTransform2 { }

   internal static unsafe partial class Api
   {
      internal static void destruct (CamTransform2* transform)
      {
         NativeEngine.CheckValue (transform);
      }

      internal static void delete (CamTransform2* transform)
      {
         NativeEngine.FreeValue (transform);
      }

      internal static bool equal (CamTransform2* a, CamTransform2* b)
      {
         return NativeEngine.ValueEquals (a, b);
      }
   }
}

internal static unsafe partial class CeDotnetNative
{
   internal static void CERectArea_finalize (CamRectArea* area)
   {
      NativeEngine.CheckValue (area);
   }

   internal static void delete (CamRectArea* area)
   {
      NativeEngine.FreeValue (area);
   }

   internal static bool CERectArea_equal (CamRectArea* a, CamRectArea* b)
   {
      return NativeEngine.ValueEquals (a, b);
   }

   /// <summary>Crs: a root.</summary>
   internal static CamClass* CECrs_GetType ()
   {
      return NativeEngine.Class ("CamCrs");
   }

   /// <summary>AngleUnit: a root.</summary>
   internal static CamClass* CEAngleUnit_GetType ()
   {
      return NativeEngine.Class ("CamAngleUnit");
   }

   private static readonly Dictionary<string, IntPtr> predefinedCrs_ = new Dictionary<string, IntPtr> ();

   /// <summary>
   /// The engine's predefined system of that name (etrsLcc, wgs84LongLat, ...): one native Crs per
   /// name, made on first use; the engine keeps its reference for the whole process.
   /// </summary>
   internal static CamCrs* CECrs_Predefined (string name)
   {
      lock (NativeEngine.Sync) {
         IntPtr p;
         if (!predefinedCrs_.TryGetValue (name, out p)) {
            p = NativeEngine.New (CECrs_GetType ());
            predefinedCrs_.Add (name, p);
         }
         return (CamCrs*)p;
      }
   }
}

internal static unsafe partial class NativeMethods
{
   /// <summary>Copies count bytes; more than destinationSize is refused (ERANGE) and copies nothing.</summary>
   internal static int memcpy_s (void* destination, uint destinationSize, void* source, uint count)
   {
      if (count > destinationSize) {
         return 34;
      }
      Buffer.MemoryCopy (source, destination, destinationSize, count);
      return 0;
   }

   internal static void CamRefCnt_Retain (CamRefCnt* p)
   {
      NativeEngine.AddRef (p);
   }

   internal static void CamRefCnt_Release (CamRefCnt* p)
   {
      NativeEngine.Release (p);
   }
}
