// Stand-in for the native engine (see README): attribute variables, key-value tables and
// attribute sets. A variable is a native object whose Props hold its kind ("kind": 0 direct,
// 1 indirect, 2 keyed), its value ("value"), its key ("key", an atom) and its default value
// ("default", present only while one is set); a keyed variable holds its table in Items. A table
// and an attribute set are native objects whose Props hold a dictionary ("map"): a table maps an
// attribute's value (bool, long, double, string or Atom) to a native value, an attribute set maps
// an atom to an attribute's value. Native values are bool, long, double, string, Color, int (the
// enums) or IntPtr (engine objects, which the holder keeps a reference to). The object's block
// mirrors what the wrappers read through pointers: a direct variable's value, or a keyed
// variable's table handle (the table pointer twice).
using System;
using System.Collections.Generic;
using System.Drawing;

internal static unsafe class NativeAttributes
{
   internal const int Direct = 0, Indirect = 1, Keyed = 2;

   /// <summary>A new native object that has no reference yet: the wrapper's init takes the first.</summary>
   internal static IntPtr NewObject (CamClass* c)
   {
      IntPtr p = NativeEngine.New (c);
      NativeEngine.Obj (p.ToPointer ()).RefCount = 0;
      ((IntPtr*)p)[0] = ((IntPtr*)p)[1] = IntPtr.Zero;
      return p;
   }

   internal static IntPtr NewDirect (CamClass* c, object value)
   {
      IntPtr p = NewObject (c);
      NativeEngine.Obj (p.ToPointer ()).Props["kind"] = Direct;
      Set (p, "value", value);
      return p;
   }

   internal static IntPtr NewIndirect (CamClass* c, uint key)
   {
      IntPtr p = NewObject (c);
      NativeEngine.Obj (p.ToPointer ()).Props["kind"] = Indirect;
      NativeEngine.Obj (p.ToPointer ()).Props["key"] = key;
      return p;
   }

   internal static IntPtr NewIndirect (CamClass* c, uint key, object defaultValue)
   {
      IntPtr p = NewIndirect (c, key);
      Set (p, "default", defaultValue);
      return p;
   }

   /// <summary>A new keyed variable with a new, empty table of the table class.</summary>
   internal static IntPtr NewKeyed (CamClass* c, uint key, CamClass* table)
   {
      IntPtr p = NewObject (c);
      IntPtr t = NativeEngine.New (table);
      NativeEngine.ObjectRecord r = NativeEngine.Obj (p.ToPointer ());
      r.Props["kind"] = Keyed;
      r.Props["key"] = key;
      r.Props["table"] = t;
      r.Items.Add (t);
      ((IntPtr*)p)[0] = ((IntPtr*)p)[1] = t;
      return p;
   }

   internal static IntPtr NewKeyed (CamClass* c, uint key, CamClass* table, object defaultValue)
   {
      IntPtr p = NewKeyed (c, key, table);
      Set (p, "default", defaultValue);
      return p;
   }

   internal static object Get (IntPtr p, string name)
   {
      object value;
      NativeEngine.Obj (p.ToPointer ()).Props.TryGetValue (name, out value);
      return value;
   }

   internal static bool Has (IntPtr p, string name)
   {
      return NativeEngine.Obj (p.ToPointer ()).Props.ContainsKey (name);
   }

   /// <summary>Sets a value; an engine object given is held, the one it replaces is released.</summary>
   internal static void Set (IntPtr p, string name, object value)
   {
      Unset (p, name);
      NativeEngine.ObjectRecord r = NativeEngine.Obj (p.ToPointer ());
      if (value is IntPtr && (IntPtr)value != IntPtr.Zero) {
         NativeEngine.AddRef (((IntPtr)value).ToPointer ());
         r.Items.Add (value);
      }
      r.Props[name] = value;
      if (name == "value") {
         Write (p, value);
      }
   }

   internal static void Unset (IntPtr p, string name)
   {
      NativeEngine.ObjectRecord r = NativeEngine.Obj (p.ToPointer ());
      object old;
      if (r.Props.TryGetValue (name, out old)) {
         r.Props.Remove (name);
         if (old is IntPtr && (IntPtr)old != IntPtr.Zero) {
            r.Items.Remove (old);
            NativeEngine.Release (((IntPtr)old).ToPointer ());
         }
      }
   }

   /// <summary>Writes a direct variable's value into its block, where the wrappers read it.</summary>
   private static void Write (IntPtr p, object value)
   {
      IntPtr* w = (IntPtr*)p;
      w[0] = w[1] = IntPtr.Zero;
      if (value is bool) {
         *(byte*)w = (bool)value ? (byte)1 : (byte)0;
      } else if (value is long) {
         *(long*)w = (long)value;
      } else if (value is double) {
         *(double*)w = (double)value;
      } else if (value is int) {
         *(int*)w = (int)value;
      } else if (value is IntPtr) {
         w[0] = w[1] = (IntPtr)value;
      } else if (value is Color) {
         CamColor* c = (CamColor*)w;
         c->red = ((Color)value).R;
         c->green = ((Color)value).G;
         c->blue = ((Color)value).B;
         c->alpha = ((Color)value).A;
      }
   }

   internal static uint Key (IntPtr p)
   {
      return (uint)Get (p, "key");
   }

   internal static void Key (IntPtr p, uint key)
   {
      NativeEngine.Obj (p.ToPointer ()).Props["key"] = key;
   }

   internal static IntPtr Table (IntPtr p)
   {
      return (IntPtr)Get (p, "table");
   }

   /// <summary>A direct string variable's value as a native string, kept until the next read.</summary>
   internal static CamString* StringValue (IntPtr p)
   {
      object old = Get (p, "cstring");
      if (old != null) {
         NativeEngine.FreeString ((CamString*)(IntPtr)old);
      }
      CamString* s = NativeEngine.NewString ((string)Get (p, "value"));
      NativeEngine.Obj (p.ToPointer ()).Props["cstring"] = new IntPtr (s);
      return s;
   }

   /// <summary>
   /// The value a variable gives for a set of attributes: a direct one its value; an indirect one
   /// the attribute of its key, converted by fromAttribute (null: not convertible); a keyed one
   /// the table's value for that attribute; otherwise its default value, if it has one.
   /// </summary>
   internal static bool TryGetValue (IntPtr p, IntPtr attributes, Func<object, object> fromAttribute, out object value)
   {
      NativeEngine.ObjectRecord r = NativeEngine.Obj (p.ToPointer ());
      if ((int)r.Props["kind"] == Direct) {
         value = r.Props["value"];
         return true;
      }
      object a;
      if (Map<uint> (attributes).TryGetValue ((uint)r.Props["key"], out a) && a != null) {
         if ((int)r.Props["kind"] == Keyed) {
            if (Map<object> ((IntPtr)r.Props["table"]).TryGetValue (a, out value)) {
               return true;
            }
         } else if ((value = fromAttribute (a)) != null) {
            return true;
         }
      }
      return r.Props.TryGetValue ("default", out value);
   }

   internal static object AsBool (object a) { return a is bool ? a : null; }
   internal static object AsLong (object a) { return a is long ? a : null; }
   internal static object AsDouble (object a) { return a is double ? a : a is long ? (object)(double)(long)a : null; }
   internal static object AsString (object a) { return a as string; }
   internal static object AsColor (object a) { return a is long ? (object)Color.FromArgb ((int)(long)a) : null; }
   internal static object AsEnum (object a) { return a is long ? (object)(int)(long)a : null; }
   internal static object AsObject (object a) { return null; }

   /// <summary>The dictionary of a native table or attribute set.</summary>
   internal static Dictionary<TKey, object> Map<TKey> (IntPtr p)
   {
      NativeEngine.ObjectRecord r = NativeEngine.Obj (p.ToPointer ());
      object map;
      if (!r.Props.TryGetValue ("map", out map)) {
         r.Props["map"] = map = new Dictionary<TKey, object> ();
      }
      return (Dictionary<TKey, object>)map;
   }

   internal static int TableSize (IntPtr t)
   {
      return Map<object> (t).Count;
   }

   /// <summary>Sets a table's value; an engine object given is held, the one it replaces is released.</summary>
   internal static void TableSet (IntPtr t, object key, object value)
   {
      TableRemove (t, key);
      if (value is IntPtr && (IntPtr)value != IntPtr.Zero) {
         NativeEngine.AddRef (((IntPtr)value).ToPointer ());
         NativeEngine.Obj (t.ToPointer ()).Items.Add (value);
      }
      Map<object> (t)[key] = value;
   }

   internal static bool TableRemove (IntPtr t, object key)
   {
      object old;
      if (!Map<object> (t).TryGetValue (key, out old)) {
         return false;
      }
      Map<object> (t).Remove (key);
      if (old is IntPtr && (IntPtr)old != IntPtr.Zero) {
         NativeEngine.Obj (t.ToPointer ()).Items.Remove (old);
         NativeEngine.Release (((IntPtr)old).ToPointer ());
      }
      return true;
   }

   internal static void TableClear (IntPtr t)
   {
      foreach (object key in new List<object> (Map<object> (t).Keys)) {
         TableRemove (t, key);
      }
   }
}

// Bool, Int, EdgesToSegmentize and Shape variables (Module1's natives).
internal partial struct cw { }
internal partial struct cz { }
internal partial struct da { }
internal partial struct go { }
internal partial struct gr { }
internal partial struct gs { }

internal partial class Module1
{
   internal struct __struct__EngineObjectShapeDirect { }
   internal struct __struct__EngineObjectShapeIndirect { }
   internal struct __struct__EngineObjectShapeKeyed { }
   internal struct __struct__EngineObjectEdgesToSegmentizeDirect { }
   internal struct __struct__EngineObjectEdgesToSegmentizeIndirect { }
   internal struct __struct__EngineObjectEdgesToSegmentizeKeyed { }

   // Key-value table classes.
   internal static unsafe CamClass* ikj () { return NativeEngine.Class ("CamBoolKeyValueTable"); }
   internal static unsafe CamClass* iln () { return NativeEngine.Class ("CamInt64KeyValueTable"); }
   internal static unsafe CamClass* itg () { return NativeEngine.Class ("CamEdgesToSegmentizeKeyValueTable"); }
   internal static unsafe CamClass* iuc () { return NativeEngine.Class ("CamShapeKeyValueTable"); }

   // Attribute variable classes, direct / indirect / keyed per value type.
   internal static unsafe CamClass* kxc () { return NativeEngine.Class ("CamBoolDirectAttributeVariable"); }
   internal static unsafe CamClass* kxb () { return NativeEngine.Class ("CamBoolIndirectAttributeVariable"); }
   internal static unsafe CamClass* kxa () { return NativeEngine.Class ("CamBoolKeyedAttributeVariable"); }
   internal static unsafe CamClass* kwz () { return NativeEngine.Class ("CamIntDirectAttributeVariable"); }
   internal static unsafe CamClass* kwy () { return NativeEngine.Class ("CamIntIndirectAttributeVariable"); }
   internal static unsafe CamClass* kwx () { return NativeEngine.Class ("CamIntKeyedAttributeVariable"); }
   internal static unsafe CamClass* kww () { return NativeEngine.Class ("CamDoubleDirectAttributeVariable"); }
   internal static unsafe CamClass* kwv () { return NativeEngine.Class ("CamDoubleIndirectAttributeVariable"); }
   internal static unsafe CamClass* kwu () { return NativeEngine.Class ("CamDoubleKeyedAttributeVariable"); }
   internal static unsafe CamClass* kwt () { return NativeEngine.Class ("CamStringDirectAttributeVariable"); }
   internal static unsafe CamClass* kws () { return NativeEngine.Class ("CamStringIndirectAttributeVariable"); }
   internal static unsafe CamClass* kwr () { return NativeEngine.Class ("CamStringKeyedAttributeVariable"); }
   internal static unsafe CamClass* kwq () { return NativeEngine.Class ("CamColorDirectAttributeVariable"); }
   internal static unsafe CamClass* kwp () { return NativeEngine.Class ("CamColorIndirectAttributeVariable"); }
   internal static unsafe CamClass* kwo () { return NativeEngine.Class ("CamColorKeyedAttributeVariable"); }
   internal static unsafe CamClass* kwn () { return NativeEngine.Class ("CamFontDirectAttributeVariable"); }
   internal static unsafe CamClass* kwm () { return NativeEngine.Class ("CamFontIndirectAttributeVariable"); }
   internal static unsafe CamClass* kwl () { return NativeEngine.Class ("CamFontKeyedAttributeVariable"); }
   internal static unsafe CamClass* kwk () { return NativeEngine.Class ("CamLineStyleDirectAttributeVariable"); }
   internal static unsafe CamClass* kwj () { return NativeEngine.Class ("CamLineStyleIndirectAttributeVariable"); }
   internal static unsafe CamClass* kwi () { return NativeEngine.Class ("CamLineStyleKeyedAttributeVariable"); }
   internal static unsafe CamClass* kwh () { return NativeEngine.Class ("CamSymbolDirectAttributeVariable"); }
   internal static unsafe CamClass* kwg () { return NativeEngine.Class ("CamSymbolIndirectAttributeVariable"); }
   internal static unsafe CamClass* kwf () { return NativeEngine.Class ("CamSymbolKeyedAttributeVariable"); }
   internal static unsafe CamClass* kwe () { return NativeEngine.Class ("CamVisualizerLengthUnitDirectAttributeVariable"); }
   internal static unsafe CamClass* kwd () { return NativeEngine.Class ("CamVisualizerLengthUnitIndirectAttributeVariable"); }
   internal static unsafe CamClass* kwc () { return NativeEngine.Class ("CamVisualizerLengthUnitKeyedAttributeVariable"); }
   internal static unsafe CamClass* kwb () { return NativeEngine.Class ("CamPickingSupportDirectAttributeVariable"); }
   internal static unsafe CamClass* kwa () { return NativeEngine.Class ("CamPickingSupportIndirectAttributeVariable"); }
   internal static unsafe CamClass* kvz () { return NativeEngine.Class ("CamPickingSupportKeyedAttributeVariable"); }
   internal static unsafe CamClass* kvy () { return NativeEngine.Class ("CamEdgesToSegmentizeDirectAttributeVariable"); }
   internal static unsafe CamClass* kvx () { return NativeEngine.Class ("CamEdgesToSegmentizeIndirectAttributeVariable"); }
   internal static unsafe CamClass* kvw () { return NativeEngine.Class ("CamEdgesToSegmentizeKeyedAttributeVariable"); }
   internal static unsafe CamClass* kvv () { return NativeEngine.Class ("CamShapeDirectAttributeVariable"); }
   internal static unsafe CamClass* kvu () { return NativeEngine.Class ("CamShapeIndirectAttributeVariable"); }
   internal static unsafe CamClass* kvt () { return NativeEngine.Class ("CamShapeKeyedAttributeVariable"); }
   internal static unsafe CamClass* kvs () { return NativeEngine.Class ("CamAlignXDirectAttributeVariable"); }
   internal static unsafe CamClass* kvr () { return NativeEngine.Class ("CamAlignXIndirectAttributeVariable"); }
   internal static unsafe CamClass* kvq () { return NativeEngine.Class ("CamAlignXKeyedAttributeVariable"); }
   internal static unsafe CamClass* kvp () { return NativeEngine.Class ("CamAlignYDirectAttributeVariable"); }
   internal static unsafe CamClass* kvo () { return NativeEngine.Class ("CamAlignYIndirectAttributeVariable"); }
   internal static unsafe CamClass* kvn () { return NativeEngine.Class ("CamAlignYKeyedAttributeVariable"); }
   internal static unsafe CamClass* kvm () { return NativeEngine.Class ("CamMaterialDirectAttributeVariable"); }
   internal static unsafe CamClass* kvl () { return NativeEngine.Class ("CamMaterialIndirectAttributeVariable"); }
   internal static unsafe CamClass* kvk () { return NativeEngine.Class ("CamMaterialKeyedAttributeVariable"); }

   // Bool: cw direct, cz indirect, da keyed, ea the table handle.
   internal static unsafe long ikl (IntPtr table) { return NativeAttributes.TableSize (table); }
   internal static unsafe bool ikm (da* v) { return NativeAttributes.Has (new IntPtr (v), "default"); }
   internal static unsafe bool ikn (cz* v) { return NativeAttributes.Has (new IntPtr (v), "default"); }
   internal static unsafe void iko (da* v) { NativeAttributes.Unset (new IntPtr (v), "default"); }
   internal static unsafe void ikp (cz* v) { NativeAttributes.Unset (new IntPtr (v), "default"); }
   internal static unsafe ea* ikq (da* v) { return (ea*)v; }
   internal static unsafe uint ikr (da* v) { return NativeAttributes.Key (new IntPtr (v)); }
   internal static unsafe void ikr (da* v, uint key) { NativeAttributes.Key (new IntPtr (v), key); }
   internal static unsafe uint iks (cz* v) { return NativeAttributes.Key (new IntPtr (v)); }
   internal static unsafe void iks (cz* v, uint key) { NativeAttributes.Key (new IntPtr (v), key); }
   internal static unsafe void* ikt (cw* v) { return v; }
   internal static unsafe bool iku (cz* v) { return (bool)NativeAttributes.Get (new IntPtr (v), "default"); }
   internal static unsafe bool ikv (da* v) { return (bool)NativeAttributes.Get (new IntPtr (v), "default"); }

   // Int: go direct, gr indirect, gs keyed, gt the table handle.
   internal static unsafe long ilo (IntPtr table) { return NativeAttributes.TableSize (table); }
   internal static unsafe bool ilp (gs* v) { return NativeAttributes.Has (new IntPtr (v), "default"); }
   internal static unsafe bool ilq (gr* v) { return NativeAttributes.Has (new IntPtr (v), "default"); }
   internal static unsafe void ilr (gs* v) { NativeAttributes.Unset (new IntPtr (v), "default"); }
   internal static unsafe void ils (gr* v) { NativeAttributes.Unset (new IntPtr (v), "default"); }
   internal static unsafe gt* ilt (gs* v) { return (gt*)v; }
   internal static unsafe uint ilu (gs* v) { return NativeAttributes.Key (new IntPtr (v)); }
   internal static unsafe void ilu (gs* v, uint key) { NativeAttributes.Key (new IntPtr (v), key); }
   internal static unsafe uint ilv (gr* v) { return NativeAttributes.Key (new IntPtr (v)); }
   internal static unsafe void ilv (gr* v, uint key) { NativeAttributes.Key (new IntPtr (v), key); }
   internal static unsafe long* ilw (go* v) { return (long*)v; }
   internal static unsafe long ilx (gr* v) { return (long)NativeAttributes.Get (new IntPtr (v), "default"); }
   internal static unsafe long ily (gs* v) { return (long)NativeAttributes.Get (new IntPtr (v), "default"); }

   // EdgesToSegmentize.
   internal static unsafe long ith (IntPtr table) { return NativeAttributes.TableSize (table); }
   internal static unsafe bool iti (__struct__EngineObjectEdgesToSegmentizeKeyed* v) { return NativeAttributes.Has (new IntPtr (v), "default"); }
   internal static unsafe bool itj (__struct__EngineObjectEdgesToSegmentizeIndirect* v) { return NativeAttributes.Has (new IntPtr (v), "default"); }
   internal static unsafe void itk (__struct__EngineObjectEdgesToSegmentizeKeyed* v) { NativeAttributes.Unset (new IntPtr (v), "default"); }
   internal static unsafe void itl (__struct__EngineObjectEdgesToSegmentizeIndirect* v) { NativeAttributes.Unset (new IntPtr (v), "default"); }
   internal static unsafe void* itm (__struct__EngineObjectEdgesToSegmentizeKeyed* v) { return v; }
   internal static unsafe uint itn (__struct__EngineObjectEdgesToSegmentizeKeyed* v) { return NativeAttributes.Key (new IntPtr (v)); }
   internal static unsafe void itn (__struct__EngineObjectEdgesToSegmentizeKeyed* v, uint key) { NativeAttributes.Key (new IntPtr (v), key); }
   internal static unsafe uint ito (__struct__EngineObjectEdgesToSegmentizeIndirect* v) { return NativeAttributes.Key (new IntPtr (v)); }
   internal static unsafe void ito (__struct__EngineObjectEdgesToSegmentizeIndirect* v, uint key) { NativeAttributes.Key (new IntPtr (v), key); }
   internal static unsafe void* itp (__struct__EngineObjectEdgesToSegmentizeDirect* v) { return v; }
   internal static unsafe int itq (__struct__EngineObjectEdgesToSegmentizeIndirect* v) { return (int)NativeAttributes.Get (new IntPtr (v), "default"); }
   internal static unsafe int itr (__struct__EngineObjectEdgesToSegmentizeKeyed* v) { return (int)NativeAttributes.Get (new IntPtr (v), "default"); }

   // Shape.
   internal static unsafe long iud (IntPtr table) { return NativeAttributes.TableSize (table); }
   internal static unsafe bool iue (__struct__EngineObjectShapeKeyed* v) { return NativeAttributes.Has (new IntPtr (v), "default"); }
   internal static unsafe bool iuf (__struct__EngineObjectShapeIndirect* v) { return NativeAttributes.Has (new IntPtr (v), "default"); }
   internal static unsafe void iug (__struct__EngineObjectShapeKeyed* v) { NativeAttributes.Unset (new IntPtr (v), "default"); }
   internal static unsafe void iuh (__struct__EngineObjectShapeIndirect* v) { NativeAttributes.Unset (new IntPtr (v), "default"); }
   internal static unsafe void* iui (__struct__EngineObjectShapeKeyed* v) { return v; }
   internal static unsafe uint iuj (__struct__EngineObjectShapeKeyed* v) { return NativeAttributes.Key (new IntPtr (v)); }
   internal static unsafe void iuj (__struct__EngineObjectShapeKeyed* v, uint key) { NativeAttributes.Key (new IntPtr (v), key); }
   internal static unsafe uint iuk (__struct__EngineObjectShapeIndirect* v) { return NativeAttributes.Key (new IntPtr (v)); }
   internal static unsafe void iuk (__struct__EngineObjectShapeIndirect* v, uint key) { NativeAttributes.Key (new IntPtr (v), key); }
   internal static unsafe void* iul (__struct__EngineObjectShapeDirect* v) { return v; }
   internal static unsafe int ium (__struct__EngineObjectShapeIndirect* v) { return (int)NativeAttributes.Get (new IntPtr (v), "default"); }
   internal static unsafe int iun (__struct__EngineObjectShapeKeyed* v) { return (int)NativeAttributes.Get (new IntPtr (v), "default"); }
}

// Double, String and Color variables (NativeMethods' natives).
internal struct NativeDoubleAttributeVariable { }
internal struct NativeDoubleIndirectAttributeVariable { }
internal struct NativeDoubleKeyedAttributeVariable { }
internal struct NativeStringAttributeVariable { }
internal struct NativeStringIndirectAttributeVariable { }
internal struct NativeStringKeyedAttributeVariable { }
internal struct NativeColorAttributeVariable { }
internal struct NativeColorIndirectAttributeVariable { }
internal struct NativeColorKeyedAttributeVariable { }

/// <summary>A keyed variable's table handle: the table pointer.</summary>
internal unsafe struct NativeKeyValueTableHandle
{
   public void* rep;
}

internal static unsafe partial class NativeMethods
{
   internal static CamClass* doublekeyvaluetable_dotnet_class () { return NativeEngine.Class ("CamDoubleKeyValueTable"); }
   internal static CamClass* stringkeyvaluetable_dotnet_class () { return NativeEngine.Class ("CamStringKeyValueTable"); }
   internal static CamClass* colorkeyvaluetable_dotnet_class () { return NativeEngine.Class ("CamColorKeyValueTable"); }
   internal static CamClass* fontkeyvaluetable_dotnet_class () { return NativeEngine.Class ("CamFontKeyValueTable"); }

   internal static double* attributevariable_getdoublevalue (NativeDoubleAttributeVariable* v) { return (double*)v; }
   internal static double attributevariable_getdoubledefaultvalue (NativeDoubleIndirectAttributeVariable* v) { return (double)NativeAttributes.Get (new IntPtr (v), "default"); }
   internal static double doubleattributevariable_getdefaultvalue (NativeDoubleKeyedAttributeVariable* v) { return (double)NativeAttributes.Get (new IntPtr (v), "default"); }
   internal static bool attributevariable_hasdoubledefaultvalue (NativeDoubleIndirectAttributeVariable* v) { return NativeAttributes.Has (new IntPtr (v), "default"); }
   internal static bool doubleattributevariable_hasdefaultvalue (NativeDoubleKeyedAttributeVariable* v) { return NativeAttributes.Has (new IntPtr (v), "default"); }
   internal static void attributevariable_cleardoubledefaultvalue (NativeDoubleIndirectAttributeVariable* v) { NativeAttributes.Unset (new IntPtr (v), "default"); }
   internal static void doubleattributevariable_cleardefaultvalue (NativeDoubleKeyedAttributeVariable* v) { NativeAttributes.Unset (new IntPtr (v), "default"); }
   internal static uint doubleindirectattributevariable_key (NativeDoubleIndirectAttributeVariable* v) { return NativeAttributes.Key (new IntPtr (v)); }
   internal static void doubleindirectattributevariable_key (NativeDoubleIndirectAttributeVariable* v, uint key) { NativeAttributes.Key (new IntPtr (v), key); }
   internal static uint doublekeyedattributevariable_key (NativeDoubleKeyedAttributeVariable* v) { return NativeAttributes.Key (new IntPtr (v)); }
   internal static void doublekeyedattributevariable_key (NativeDoubleKeyedAttributeVariable* v, uint key) { NativeAttributes.Key (new IntPtr (v), key); }
   internal static NativeKeyValueTableHandle* doubleattributevariable_gettable (NativeDoubleKeyedAttributeVariable* v) { return (NativeKeyValueTableHandle*)v; }
   internal static long doublekeyedtable_size (void* table) { return NativeAttributes.TableSize (new IntPtr (table)); }

   internal static CamString* attributevariable_getstringvalue (NativeStringAttributeVariable* v) { return NativeAttributes.StringValue (new IntPtr (v)); }
   internal static bool attributevariable_hasstringdefaultvalue (NativeStringIndirectAttributeVariable* v) { return NativeAttributes.Has (new IntPtr (v), "default"); }
   internal static bool stringattributevariable_hasdefaultvalue (NativeStringKeyedAttributeVariable* v) { return NativeAttributes.Has (new IntPtr (v), "default"); }
   internal static void attributevariable_clearstringdefaultvalue (NativeStringIndirectAttributeVariable* v) { NativeAttributes.Unset (new IntPtr (v), "default"); }
   internal static void stringattributevariable_cleardefaultvalue (NativeStringKeyedAttributeVariable* v) { NativeAttributes.Unset (new IntPtr (v), "default"); }
   internal static uint stringindirectattributevariable_key (NativeStringIndirectAttributeVariable* v) { return NativeAttributes.Key (new IntPtr (v)); }
   internal static void stringindirectattributevariable_key (NativeStringIndirectAttributeVariable* v, uint key) { NativeAttributes.Key (new IntPtr (v), key); }
   internal static uint stringkeyedattributevariable_key (NativeStringKeyedAttributeVariable* v) { return NativeAttributes.Key (new IntPtr (v)); }
   internal static void stringkeyedattributevariable_key (NativeStringKeyedAttributeVariable* v, uint key) { NativeAttributes.Key (new IntPtr (v), key); }
   internal static NativeKeyValueTableHandle* stringattributevariable_gettable (NativeStringKeyedAttributeVariable* v) { return (NativeKeyValueTableHandle*)v; }
   internal static long stringkeyedtable_size (void* table) { return NativeAttributes.TableSize (new IntPtr (table)); }

   internal static CamColor* attributevariable_getcolorvalue (NativeColorAttributeVariable* v) { return (CamColor*)v; }
   internal static bool attributevariable_hascolordefaultvalue (NativeColorIndirectAttributeVariable* v) { return NativeAttributes.Has (new IntPtr (v), "default"); }
   internal static bool colorattributevariable_hasdefaultvalue (NativeColorKeyedAttributeVariable* v) { return NativeAttributes.Has (new IntPtr (v), "default"); }
   internal static void attributevariable_clearcolordefaultvalue (NativeColorIndirectAttributeVariable* v) { NativeAttributes.Unset (new IntPtr (v), "default"); }
   internal static void colorattributevariable_cleardefaultvalue (NativeColorKeyedAttributeVariable* v) { NativeAttributes.Unset (new IntPtr (v), "default"); }
   internal static uint colorindirectattributevariable_key (NativeColorIndirectAttributeVariable* v) { return NativeAttributes.Key (new IntPtr (v)); }
   internal static void colorindirectattributevariable_key (NativeColorIndirectAttributeVariable* v, uint key) { NativeAttributes.Key (new IntPtr (v), key); }
   internal static uint colorkeyedattributevariable_key (NativeColorKeyedAttributeVariable* v) { return NativeAttributes.Key (new IntPtr (v)); }
   internal static void colorkeyedattributevariable_key (NativeColorKeyedAttributeVariable* v, uint key) { NativeAttributes.Key (new IntPtr (v), key); }
   internal static NativeKeyValueTableHandle* colorattributevariable_gettable (NativeColorKeyedAttributeVariable* v) { return (NativeKeyValueTableHandle*)v; }
   internal static long colorkeyedtable_size (void* table) { return NativeAttributes.TableSize (new IntPtr (table)); }
}

// Symbol variables (literal, indirect, key-value) and the Symbol and LineStyle tables.
internal static unsafe partial class Constants
{
   internal static CamClass* ipw () { return NativeEngine.Class ("CamLineStyleKeyValueTable"); }
   internal static CamClass* iqs () { return NativeEngine.Class ("CamSymbolKeyValueTable"); }
   internal static long iqt (IntPtr table) { return NativeAttributes.TableSize (table); }
   internal static bool iqu (CamKeyValueVariable* v) { return NativeAttributes.Has (new IntPtr (v), "default"); }
   internal static bool iqv (CamIndirectVariable* v) { return NativeAttributes.Has (new IntPtr (v), "default"); }
   internal static void iqw (CamKeyValueVariable* v) { NativeAttributes.Unset (new IntPtr (v), "default"); }
   internal static void iqx (CamIndirectVariable* v) { NativeAttributes.Unset (new IntPtr (v), "default"); }
   internal static void* iqy (CamKeyValueVariable* v) { return v; }
   internal static uint iqz (CamKeyValueVariable* v) { return NativeAttributes.Key (new IntPtr (v)); }
   internal static void iqz (CamKeyValueVariable* v, uint key) { NativeAttributes.Key (new IntPtr (v), key); }
   internal static uint ira (CamIndirectVariable* v) { return NativeAttributes.Key (new IntPtr (v)); }
   internal static void ira (CamIndirectVariable* v, uint key) { NativeAttributes.Key (new IntPtr (v), key); }
   internal static void* irb (CamLiteralVariable* v) { return v; }
}

// PickingSupport and VisualizerLengthUnit variables.
internal static unsafe partial class CAttributes
{
   internal struct PickingSupportDirectAttributeVariable { }
   internal struct PickingSupportIndirectableAttributeVariable { }
   internal struct PickingSupportKeyedAttributeVariable { }
   internal struct VisualizerLengthUnitDirectAttributeVariable { }
   internal struct VisualizerLengthUnitIndirectableAttributeVariable { }
   internal struct VisualizerLengthUnitKeyedAttributeVariable { }

   /// <summary>A keyed variable's value map: the table pointer.</summary>
   internal struct ValueMap
   {
      public void* _m_table;
   }

   internal static CamClass* PickingSupportKeyValueTable_typeId () { return NativeEngine.Class ("CamPickingSupportKeyValueTable"); }
   internal static void* __extract_from_PickingSupportDirectAttributeVariable (PickingSupportDirectAttributeVariable* v) { return v; }
   internal static int PickingSupportIndirectableAttributeVariable_getValue (PickingSupportIndirectableAttributeVariable* v) { return (int)NativeAttributes.Get (new IntPtr (v), "default"); }
   internal static int PickingSupportKeyedAttributeVariable_getValue (PickingSupportKeyedAttributeVariable* v) { return (int)NativeAttributes.Get (new IntPtr (v), "default"); }
   internal static bool PickingSupportIndirectableAttributeVariable_hasDefaultValue (PickingSupportIndirectableAttributeVariable* v) { return NativeAttributes.Has (new IntPtr (v), "default"); }
   internal static bool PickingSupportKeyedAttributeVariable_hasDefaultValue (PickingSupportKeyedAttributeVariable* v) { return NativeAttributes.Has (new IntPtr (v), "default"); }
   internal static void PickingSupportIndirectableAttributeVariable_clearDefaultValue (PickingSupportIndirectableAttributeVariable* v) { NativeAttributes.Unset (new IntPtr (v), "default"); }
   internal static void PickingSupportKeyedAttributeVariable_clearDefaultValue (PickingSupportKeyedAttributeVariable* v) { NativeAttributes.Unset (new IntPtr (v), "default"); }
   internal static uint PickingSupportIndirectableAttributeVariable_getKey (PickingSupportIndirectableAttributeVariable* v) { return NativeAttributes.Key (new IntPtr (v)); }
   internal static void PickingSupportIndirectableAttributeVariable_setKey (PickingSupportIndirectableAttributeVariable* v, uint key) { NativeAttributes.Key (new IntPtr (v), key); }
   internal static uint PickingSupportKeyedAttributeVariable_getKey (PickingSupportKeyedAttributeVariable* v) { return NativeAttributes.Key (new IntPtr (v)); }
   internal static void PickingSupportKeyedAttributeVariable_setKey (PickingSupportKeyedAttributeVariable* v, uint key) { NativeAttributes.Key (new IntPtr (v), key); }
   internal static ValueMap* PickingSupportKeyedAttributeVariable_m_valueMap_get (PickingSupportKeyedAttributeVariable* v) { return (ValueMap*)v; }
   internal static long PickingSupportKeyValueTable_size (void* table) { return NativeAttributes.TableSize (new IntPtr (table)); }

   internal static CamClass* VisualizerLengthUnitKeyValueTable_typeId () { return NativeEngine.Class ("CamVisualizerLengthUnitKeyValueTable"); }
   internal static void* __extract_from_VisualizerLengthUnitDirectAttributeVariable (VisualizerLengthUnitDirectAttributeVariable* v) { return v; }
   internal static int VisualizerLengthUnitIndirectableAttributeVariable_getValue (VisualizerLengthUnitIndirectableAttributeVariable* v) { return (int)NativeAttributes.Get (new IntPtr (v), "default"); }
   internal static int VisualizerLengthUnitKeyedAttributeVariable_getValue (VisualizerLengthUnitKeyedAttributeVariable* v) { return (int)NativeAttributes.Get (new IntPtr (v), "default"); }
   internal static bool VisualizerLengthUnitIndirectableAttributeVariable_hasDefaultValue (VisualizerLengthUnitIndirectableAttributeVariable* v) { return NativeAttributes.Has (new IntPtr (v), "default"); }
   internal static bool VisualizerLengthUnitKeyedAttributeVariable_hasDefaultValue (VisualizerLengthUnitKeyedAttributeVariable* v) { return NativeAttributes.Has (new IntPtr (v), "default"); }
   internal static void VisualizerLengthUnitIndirectableAttributeVariable_clearDefaultValue (VisualizerLengthUnitIndirectableAttributeVariable* v) { NativeAttributes.Unset (new IntPtr (v), "default"); }
   internal static void VisualizerLengthUnitKeyedAttributeVariable_clearDefaultValue (VisualizerLengthUnitKeyedAttributeVariable* v) { NativeAttributes.Unset (new IntPtr (v), "default"); }
   internal static uint VisualizerLengthUnitIndirectableAttributeVariable_getKey (VisualizerLengthUnitIndirectableAttributeVariable* v) { return NativeAttributes.Key (new IntPtr (v)); }
   internal static void VisualizerLengthUnitIndirectableAttributeVariable_setKey (VisualizerLengthUnitIndirectableAttributeVariable* v, uint key) { NativeAttributes.Key (new IntPtr (v), key); }
   internal static uint VisualizerLengthUnitKeyedAttributeVariable_getKey (VisualizerLengthUnitKeyedAttributeVariable* v) { return NativeAttributes.Key (new IntPtr (v)); }
   internal static void VisualizerLengthUnitKeyedAttributeVariable_setKey (VisualizerLengthUnitKeyedAttributeVariable* v, uint key) { NativeAttributes.Key (new IntPtr (v), key); }
   internal static ValueMap* VisualizerLengthUnitKeyedAttributeVariable_m_valueMap_get (VisualizerLengthUnitKeyedAttributeVariable* v) { return (ValueMap*)v; }
   internal static long VisualizerLengthUnitKeyValueTable_size (void* table) { return NativeAttributes.TableSize (new IntPtr (table)); }
}

// AlignX and AlignY variables.
internal static unsafe partial class Interop
{
   internal struct AlignXIndirectAttributeVariable { }
   internal struct AlignXKeyedAttributeVariable { }
   internal struct AlignYIndirectAttributeVariable { }
   internal struct AlignYKeyedAttributeVariable { }

   /// <summary>A keyed variable's table handle: the table pointer.</summary>
   internal struct AlignXKeyValueTable
   {
      public void* rep_;
   }

   internal struct AlignYKeyValueTable
   {
      public void* rep_;
   }

   internal static CamClass* AlignXKeyValueTable_CreateTypeID () { return NativeEngine.Class ("CamAlignXKeyValueTable"); }
   internal static int* AlignXDirectAttributeVariable_GetValue (void* v) { return (int*)v; }
   internal static int AlignXIndirectAttributeVariable_GetDefaultValue (void* v) { return (int)NativeAttributes.Get (new IntPtr (v), "default"); }
   internal static int AlignXKeyedAttributeVariable_GetDefaultValue (void* v) { return (int)NativeAttributes.Get (new IntPtr (v), "default"); }
   internal static bool AlignXIndirectAttributeVariable_HasDefaultValue (AlignXIndirectAttributeVariable* v) { return NativeAttributes.Has (new IntPtr (v), "default"); }
   internal static bool AlignXKeyedAttributeVariable_HasDefaultValue (AlignXKeyedAttributeVariable* v) { return NativeAttributes.Has (new IntPtr (v), "default"); }
   internal static void AlignXIndirectAttributeVariable_ClearDefaultValue (AlignXIndirectAttributeVariable* v) { NativeAttributes.Unset (new IntPtr (v), "default"); }
   internal static void AlignXKeyedAttributeVariable_ClearDefaultValue (AlignXKeyedAttributeVariable* v) { NativeAttributes.Unset (new IntPtr (v), "default"); }
   internal static uint AlignXIndirectAttributeVariable_GetKey (AlignXIndirectAttributeVariable* v) { return NativeAttributes.Key (new IntPtr (v)); }
   internal static void AlignXIndirectAttributeVariable_SetKey (AlignXIndirectAttributeVariable* v, uint key) { NativeAttributes.Key (new IntPtr (v), key); }
   internal static uint AlignXKeyedAttributeVariable_GetKey (AlignXKeyedAttributeVariable* v) { return NativeAttributes.Key (new IntPtr (v)); }
   internal static void AlignXKeyedAttributeVariable_SetKey (AlignXKeyedAttributeVariable* v, uint key) { NativeAttributes.Key (new IntPtr (v), key); }
   internal static AlignXKeyValueTable* AlignXKeyedAttributeVariable_GetTable (AlignXKeyedAttributeVariable* v) { return (AlignXKeyValueTable*)v; }
   internal static int AlignXKeyedAttributeVariable_GetTableSize (void* table) { return NativeAttributes.TableSize (new IntPtr (table)); }

   internal static int* AlignYDirectAttributeVariable_GetValue (void* v) { return (int*)v; }
   internal static int AlignYIndirectAttributeVariable_GetDefaultValue (void* v) { return (int)NativeAttributes.Get (new IntPtr (v), "default"); }
   internal static int AlignYKeyedAttributeVariable_GetDefaultValue (void* v) { return (int)NativeAttributes.Get (new IntPtr (v), "default"); }
   internal static bool AlignYIndirectAttributeVariable_HasDefaultValue (AlignYIndirectAttributeVariable* v) { return NativeAttributes.Has (new IntPtr (v), "default"); }
   internal static bool AlignYKeyedAttributeVariable_HasDefaultValue (AlignYKeyedAttributeVariable* v) { return NativeAttributes.Has (new IntPtr (v), "default"); }
   internal static void AlignYIndirectAttributeVariable_ClearDefaultValue (AlignYIndirectAttributeVariable* v) { NativeAttributes.Unset (new IntPtr (v), "default"); }
   internal static void AlignYKeyedAttributeVariable_ClearDefaultValue (AlignYKeyedAttributeVariable* v) { NativeAttributes.Unset (new IntPtr (v), "default"); }
   internal static uint AlignYIndirectAttributeVariable_GetKey (AlignYIndirectAttributeVariable* v) { return NativeAttributes.Key (new IntPtr (v)); }
   internal static void AlignYIndirectAttributeVariable_SetKey (AlignYIndirectAttributeVariable* v, uint key) { NativeAttributes.Key (new IntPtr (v), key); }
   internal static uint AlignYKeyedAttributeVariable_GetKey (AlignYKeyedAttributeVariable* v) { return NativeAttributes.Key (new IntPtr (v)); }
   internal static void AlignYKeyedAttributeVariable_SetKey (AlignYKeyedAttributeVariable* v, uint key) { NativeAttributes.Key (new IntPtr (v), key); }
   internal static AlignYKeyValueTable* AlignYKeyedAttributeVariable_GetTable (AlignYKeyedAttributeVariable* v) { return (AlignYKeyValueTable*)v; }
   internal static int AlignYKeyedAttributeVariable_GetTableSize (void* table) { return NativeAttributes.TableSize (new IntPtr (table)); }
}

// Material variables: the value, indirect and keyed attribute variable structs.
public unsafe partial struct CamValueAttributeVariable
{
   internal Handle value_;

   /// <summary>A handle to the value, an engine object: its pointer.</summary>
   internal struct Handle
   {
      public void* reptr;
   }
}

public unsafe partial struct CamIndirectAttributeVariable
{
   internal uint key () { fixed (CamIndirectAttributeVariable* v = &this) { return NativeAttributes.Key (new IntPtr (v)); } }
   internal void key (uint key) { fixed (CamIndirectAttributeVariable* v = &this) { NativeAttributes.Key (new IntPtr (v), key); } }
   internal bool hasDefaultValue () { fixed (CamIndirectAttributeVariable* v = &this) { return NativeAttributes.Has (new IntPtr (v), "default"); } }
   internal void clearDefaultValue () { fixed (CamIndirectAttributeVariable* v = &this) { NativeAttributes.Unset (new IntPtr (v), "default"); } }
}

public unsafe partial struct CamKeyedAttributeVariable
{
   internal TableHandle table_;

   internal uint key () { fixed (CamKeyedAttributeVariable* v = &this) { return NativeAttributes.Key (new IntPtr (v)); } }
   internal void key (uint key) { fixed (CamKeyedAttributeVariable* v = &this) { NativeAttributes.Key (new IntPtr (v), key); } }
   internal bool hasDefaultValue () { fixed (CamKeyedAttributeVariable* v = &this) { return NativeAttributes.Has (new IntPtr (v), "default"); } }
   internal void clearDefaultValue () { fixed (CamKeyedAttributeVariable* v = &this) { NativeAttributes.Unset (new IntPtr (v), "default"); } }

   /// <summary>The table handle: the table pointer.</summary>
   internal struct TableHandle
   {
      public void* reptr;

      internal CamMaterialKeyValueTable* ptr () { return (CamMaterialKeyValueTable*)reptr; }
   }
}

public unsafe partial struct CamMaterialKeyValueTable
{
   internal static CamClass* CamMaterialKeyValueTableClassId () { return NativeEngine.Class ("CamMaterialKeyValueTable"); }

   internal int size () { fixed (CamMaterialKeyValueTable* t = &this) { return NativeAttributes.TableSize (new IntPtr (t)); } }
}

public unsafe partial struct CamAlignYKeyValueTable
{
   internal static CamClass* CamAlignYKeyValueTableClassId () { return NativeEngine.Class ("CamAlignYKeyValueTable"); }
}

public unsafe partial struct CamFont
{
   internal static CamClass* CamFontClassId () { return NativeEngine.Class ("CamFont"); }
}

internal static unsafe partial class CeDotnetNative
{
   internal static CamClass* CEIAttributeUsage_GetType () { return NativeEngine.Class ("CamAttributeUsage"); }
}

namespace Daldatec.Internal.Engine
{
   public partial struct CamAttributeSet { }
}

namespace Daldatec.Engine
{
   public sealed partial class AttributeSet
   {
      private static unsafe CamClass* attributeset_class ()
      {
         return NativeEngine.Class ("CamAttributeSet");
      }

      /// <summary>The stand-in keeps an attribute set in managed memory: it reports none.</summary>
      private static unsafe long attributeset_memory_size (Daldatec.Internal.Engine.CamAttributeSet* s)
      {
         return 0;
      }
   }
}
