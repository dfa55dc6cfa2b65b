// Stand-in for the native engine's functions and structs that Module1's native helpers
// (src/Module1*.cs, src/MeltaDor.Dotnet.cs and the small native structs beside them) call (the
// native engine cannot be had; see README). Each does what its callers and their comments
// document, on the stand-in's objects. Memory comes from Marshal.AllocHGlobal, which
// Module1.delete frees. The stand-in's strings (CamString and std strings) are two words: the
// UTF-8 bytes (null for none) and their length. Its red-black tree nodes begin with the left,
// parent and right links and keep their nil flag at the byte the helpers' accessors read (41, or
// 17 for std.avt); a tree is three words (allocator, head node, count) and its head is end().
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
   /// <summary>Frees a native value through the stand-in's value record.</summary>
   public static unsafe partial void delete (void* pointer)
   {
      NativeEngine.FreeValue (pointer);
   }

   public static unsafe partial void ReleaseReference (CamRefCnt* reference)
   {
      NativeEngine.Release (reference);
   }

   public static unsafe partial void AddReference (CamRefCnt* reference)
   {
      NativeEngine.AddRef (reference);
   }

   /// <summary>Moves through a copy, so that overlapping ranges move correctly; 34 is ERANGE.</summary>
   public static unsafe partial int memmove_s (void* destination, uint destinationSize, void* source, uint count)
   {
      if (count > destinationSize) {
         return 34;
      }
      byte[] bytes = new byte[count];
      Marshal.Copy ((IntPtr)source, bytes, 0, (int)count);
      Marshal.Copy (bytes, 0, (IntPtr)destination, (int)count);
      return 0;
   }

   /// <summary>Frees memory that the stand-in allocated.</summary>
   internal static unsafe void ila (void* pointer)
   {
      Marshal.FreeHGlobal ((IntPtr)pointer);
   }

   /// <summary>Ends an exception object; the stand-in's exceptions hold nothing to free.</summary>
   internal static unsafe void ilb (CamException* exception)
   {
   }

   /// <summary>Releases a reference to the native object at that address.</summary>
   internal static unsafe void ilc (nuint pointer)
   {
      NativeEngine.Release ((void*)pointer);
   }

   /// <summary>Frees what a native string holds (not the string's own two words).</summary>
   internal static unsafe void ilf (CamString* s)
   {
      NativeEngine.FreeStringData ((IntPtr*)s);
   }

   /// <summary>Sets up a colour: all four channels 0.</summary>
   internal static unsafe void ioe (CamColor* color)
   {
      *(uint*)color = 0;
   }

   internal static unsafe void jcb (CamPoint* target, CamPoint* source)
   {
      *target = *source;
   }

   /// <summary>Assigns a std string: the target gets its own copy of the source's text.</summary>
   internal static unsafe void ijh (std.fs* target, std.fs* source)
   {
      if (target != source) {
         NativeEngine.AssignString ((IntPtr*)target, (byte*)((IntPtr*)source)[0], (long)((IntPtr*)source)[1]);
      }
   }

   /// <summary>Copies a native string into the target, which gets its own contents.</summary>
   internal static unsafe void jdu (CamString* target, CamString* source)
   {
      ((IntPtr*)target)[0] = IntPtr.Zero;
      NativeEngine.AssignString ((IntPtr*)target, (byte*)((IntPtr*)source)[0], (long)((IntPtr*)source)[1]);
   }

   // Teardown of the native value objects before their memory is freed. The stand-in's value
   // objects own nothing else, so there is nothing to undo.
   internal static unsafe void jip (CamRectArea* self)
   {
   }

   internal static unsafe void kvc (CamTransform2* self)
   {
   }

   internal static unsafe void kvd (CamPen* self)
   {
   }

   internal static unsafe void kvh (CamBrush* self)
   {
   }

   /// <summary>Sets attribute s (an atom) of the set to a copy of the value.</summary>
   internal static unsafe void kxh (CamAttributeSet* set, uint s, CamAttributeValue* value)
   {
      // The value's 8 bytes and its type tag at +8.
      byte[] copy = new byte[12];
      Marshal.Copy ((IntPtr)value, copy, 0, copy.Length);
      lock (NativeEngine.Sync) {
         NativeEngine.Obj (set).Props[NativeEngine.AtomName (s)] = copy;
      }
   }

   /// <summary>
   /// The stored value of an attribute value (at offset 0), or null when it holds none (type tag
   /// at +8 is 0). The callers read it as the kind they ask for.
   /// </summary>
   internal static unsafe void* kzf (CamAttributeValue* value, int index)
   {
      return *(int*)((byte*)value + 8) != 0 ? value : null;
   }

   // Map iterator steps: each moves the iterator to the in-order successor of its node.
   internal static unsafe void fde (std.ed.const_iterator* it) { NativeEngine.TreeNext ((byte**)it, 41); }
   internal static unsafe void fey (std.gw.const_iterator* it) { NativeEngine.TreeNext ((byte**)it, 41); }
   internal static unsafe void ffo (std.hh.const_iterator* it) { NativeEngine.TreeNext ((byte**)it, 41); }
   internal static unsafe void fgf (std.hu.const_iterator* it) { NativeEngine.TreeNext ((byte**)it, 41); }
   internal static unsafe void fgv (std.il.const_iterator* it) { NativeEngine.TreeNext ((byte**)it, 41); }
   internal static unsafe void fhp (std.jd.const_iterator* it) { NativeEngine.TreeNext ((byte**)it, 41); }
   internal static unsafe void fik (std.ju.const_iterator* it) { NativeEngine.TreeNext ((byte**)it, 41); }
   internal static unsafe void fjf (std.kl.const_iterator* it) { NativeEngine.TreeNext ((byte**)it, 41); }
   internal static unsafe void fjw (std.lb.const_iterator* it) { NativeEngine.TreeNext ((byte**)it, 41); }
   internal static unsafe void fkm (std.lm.const_iterator* it) { NativeEngine.TreeNext ((byte**)it, 41); }
   internal static unsafe void flc (std.lz.const_iterator* it) { NativeEngine.TreeNext ((byte**)it, 41); }
   internal static unsafe void fls (std.mk.const_iterator* it) { NativeEngine.TreeNext ((byte**)it, 41); }
   internal static unsafe void fmi (std.mv.const_iterator* it) { NativeEngine.TreeNext ((byte**)it, 41); }
   internal static unsafe void fmy (std.nh.const_iterator* it) { NativeEngine.TreeNext ((byte**)it, 41); }
   internal static unsafe void fns (std.nx.const_iterator* it) { NativeEngine.TreeNext ((byte**)it, 41); }
   internal static unsafe void hia (std.ath.const_iterator* it) { NativeEngine.TreeNext ((byte**)it, 41); }
   internal static unsafe void hoi (std.avt.const_iterator* it) { NativeEngine.TreeNext ((byte**)it, 17); }

   /// <summary>Assigns a tree: the target's nodes are freed, then the source's are copied.</summary>
   internal static unsafe void hfz (std.ath* target, std.ath* source)
   {
      if (target != source) {
         NativeEngine.TreeAssign ((IntPtr*)target, (IntPtr*)source, 44, 41);
      }
   }

   /// <summary>Destroys a tree: frees every node and the head.</summary>
   internal static unsafe void hgj (std.ath* tree)
   {
      NativeEngine.TreeDestroy ((IntPtr*)tree, 41);
   }

   internal static unsafe void hoe (std.avt* tree)
   {
      NativeEngine.TreeDestroy ((IntPtr*)tree, 17);
   }

   // Vector length errors: reached only when a capacity exceeds the element limit.
   internal static void fqi () { throw new InvalidOperationException ("vector<T> too long"); }
   internal static void gen () { throw new InvalidOperationException ("vector<T> too long"); }
   internal static void gmo () { throw new InvalidOperationException ("vector<T> too long"); }
   internal static void htr () { throw new InvalidOperationException ("vector<T> too long"); }
   internal static void htv () { throw new InvalidOperationException ("vector<T> too long"); }

   // Allocators: room for count elements (12, 8, 8, 100 and 4 bytes each); delete frees it.
   internal static unsafe std.ps* fqk (std.pu* allocator, uint count)
   {
      return (std.ps*)Marshal.AllocHGlobal ((IntPtr)(count * 12L));
   }

   internal static unsafe double* geq (std.abc* allocator, uint count)
   {
      return (double*)Marshal.AllocHGlobal ((IntPtr)(count * 8L));
   }

   internal static unsafe std.afh* gmp (std.afj* allocator, uint count)
   {
      return (std.afh*)Marshal.AllocHGlobal ((IntPtr)(count * 8L));
   }

   internal static unsafe boost.io.detail.axd* htt (axe* allocator, uint count)
   {
      return (boost.io.detail.axd*)Marshal.AllocHGlobal ((IntPtr)(count * 100L));
   }

   internal static unsafe uint* htx (age* allocator, uint count)
   {
      return (uint*)Marshal.AllocHGlobal ((IntPtr)(count * 4L));
   }

   /// <summary>
   /// Destroys one 100-byte format item: its two strings (at +4 and +32) and the optional locale
   /// of its state (engaged flag at +84, locale at +88), as Module1.huo does.
   /// </summary>
   internal static unsafe void huj (boost.io.detail.axd* item)
   {
      NativeEngine.FreeStringData ((IntPtr*)((byte*)item + 4));
      NativeEngine.FreeStringData ((IntPtr*)((byte*)item + 32));
      if (*((byte*)item + 84) != 0) {
         ldo ((locale*)((byte*)item + 88));
         *((byte*)item + 84) = 0;
      }
   }

   /// <summary>A format given a native string: the stand-in has no formatter.</summary>
   internal static unsafe aww* hue (aww* self, CamString* format)
   {
      throw new NotSupportedException ("The native engine stand-in has no formatter.");
   }

   /// <summary>The text of a std string, null-terminated.</summary>
   internal static unsafe sbyte* ixs (std.k* s)
   {
      IntPtr data = ((IntPtr*)s)[0];
      return data != IntPtr.Zero ? (sbyte*)data : (sbyte*)NativeEngine.EmptyText;
   }

   /// <summary>Assigns count characters from text to a std string.</summary>
   internal static unsafe void ldq (std.fs* s, sbyte* text, uint count)
   {
      NativeEngine.AssignString ((IntPtr*)s, (byte*)text, count);
   }

   // Locales: the stand-in's locale is one word, which copying copies and destroying clears.
   internal static unsafe void lco (locale* target, locale* source)
   {
      *(IntPtr*)target = *(IntPtr*)source;
   }

   internal static unsafe void ldo (locale* self)
   {
      *(IntPtr*)self = IntPtr.Zero;
   }

   internal static int lcp ()
   {
      throw new NotSupportedException ("The native engine stand-in does not provide this value.");
   }

   // Stream buffer: word 0 is the vtable, words 1 to 6 hold the get area (eback, gptr, egptr)
   // and the put area (pbase, pptr, epptr).
   internal static unsafe sbyte* lbb (std.adu* b) { return ((sbyte**)b)[1]; }
   internal static unsafe sbyte* ldk (std.adu* b) { return ((sbyte**)b)[2]; }
   internal static unsafe sbyte* lbd (std.adu* b) { return ((sbyte**)b)[3]; }
   internal static unsafe sbyte* lbc (std.adu* b) { return ((sbyte**)b)[4]; }
   internal static unsafe sbyte* ldl (std.adu* b) { return ((sbyte**)b)[5]; }

   /// <summary>The put pointer (where writing has reached).</summary>
   internal static unsafe sbyte* lbf (std.adu* b) { return ((sbyte**)b)[5]; }

   /// <summary>Sets the get area.</summary>
   internal static unsafe void lbe (std.adu* b, sbyte* first, sbyte* next, sbyte* last)
   {
      ((sbyte**)b)[1] = first;
      ((sbyte**)b)[2] = next;
      ((sbyte**)b)[3] = last;
   }

   /// <summary>Sets the put area; the put pointer starts at its beginning.</summary>
   internal static unsafe void lbg (std.adu* b, sbyte* first, sbyte* last)
   {
      ((sbyte**)b)[4] = first;
      ((sbyte**)b)[5] = first;
      ((sbyte**)b)[6] = last;
   }

   /// <summary>Moves the get pointer by count.</summary>
   internal static unsafe void ldj (std.adu* b, int count) { ((sbyte**)b)[2] += count; }

   /// <summary>Moves the put pointer by count.</summary>
   internal static unsafe void ldi (std.adu* b, int count) { ((sbyte**)b)[5] += count; }

   /// <summary>The character as a non-negative int.</summary>
   internal static unsafe int ldg (sbyte* c) { return *(byte*)c; }

   /// <summary>End of file.</summary>
   internal static int ldh () { return -1; }
}

internal static unsafe partial class NativeMethods
{
   /// <summary>Frees what a native string holds (not the string's own two words).</summary>
   internal static void camstring_destroy (CamString* s)
   {
      NativeEngine.FreeStringData ((IntPtr*)s);
   }
}

internal static unsafe partial class NativeEngine
{
   /// <summary>An empty null-terminated text, for std strings that hold none.</summary>
   internal static readonly IntPtr EmptyText = Marshal.StringToHGlobalAnsi ("");

   /// <summary>Frees the bytes of a two-word string held in place and clears its first word.</summary>
   internal static void FreeStringData (IntPtr* s)
   {
      if (s[0] != IntPtr.Zero) {
         Marshal.FreeHGlobal (s[0]);
      }
      s[0] = IntPtr.Zero;
   }

   /// <summary>Gives a two-word string held in place its own copy of count bytes of text.</summary>
   internal static void AssignString (IntPtr* s, byte* text, long count)
   {
      IntPtr data = Marshal.AllocHGlobal ((IntPtr)(count + 1));
      Buffer.MemoryCopy (text, (byte*)data, count + 1, count);
      ((byte*)data)[count] = 0;
      FreeStringData (s);
      s[0] = data;
      s[1] = (IntPtr)count;
   }

   private static byte* Left (byte* node) { return ((byte**)node)[0]; }
   private static byte* Parent (byte* node) { return ((byte**)node)[1]; }
   private static byte* Right (byte* node) { return ((byte**)node)[2]; }

   /// <summary>Moves a tree iterator (its first word is the node) to the in-order successor.</summary>
   internal static void TreeNext (byte** it, int nil)
   {
      byte* node = *it;
      if (node[nil] != 0) {
         return;
      }
      if (Right (node)[nil] == 0) {
         node = Right (node);
         while (Left (node)[nil] == 0) {
            node = Left (node);
         }
      } else {
         byte* parent;
         while ((parent = Parent (node))[nil] == 0 && node == Right (parent)) {
            node = parent;
         }
         node = parent;
      }
      *it = node;
   }

   /// <summary>Frees the subtree below node (not node's head).</summary>
   private static void TreeErase (byte* node, int nil)
   {
      while (node[nil] == 0) {
         TreeErase (Right (node), nil);
         byte* left = Left (node);
         Marshal.FreeHGlobal ((IntPtr)node);
         node = left;
      }
   }

   /// <summary>A tree is three words: allocator, head node, element count.</summary>
   internal static void TreeDestroy (IntPtr* tree, int nil)
   {
      byte* head = (byte*)tree[1];
      if (head != null) {
         TreeErase (Parent (head), nil);
         Marshal.FreeHGlobal ((IntPtr)head);
      }
      tree[1] = IntPtr.Zero;
      tree[2] = IntPtr.Zero;
   }

   private static byte* TreeCopy (byte* node, byte* parent, byte* head, int size, int nil)
   {
      if (node[nil] != 0) {
         return head;
      }
      byte* copy = (byte*)Marshal.AllocHGlobal (size);
      Buffer.MemoryCopy (node, copy, size, size);
      ((byte**)copy)[1] = parent;
      ((byte**)copy)[0] = TreeCopy (Left (node), copy, head, size, nil);
      ((byte**)copy)[2] = TreeCopy (Right (node), copy, head, size, nil);
      return copy;
   }

   /// <summary>Replaces the target tree's nodes by copies (size bytes each) of the source's.</summary>
   internal static void TreeAssign (IntPtr* target, IntPtr* source, int size, int nil)
   {
      byte* head = (byte*)target[1];
      byte* root = Parent (head);
      if (root[nil] == 0) {
         TreeErase (root, nil);
      }
      root = TreeCopy (Parent ((byte*)source[1]), head, head, size, nil);
      ((byte**)head)[1] = root;
      byte* leftmost = head;
      byte* rightmost = head;
      if (root != head) {
         for (leftmost = root; Left (leftmost)[nil] == 0; leftmost = Left (leftmost)) {
         }
         for (rightmost = root; Right (rightmost)[nil] == 0; rightmost = Right (rightmost)) {
         }
      }
      ((byte**)head)[0] = leftmost;
      ((byte**)head)[2] = rightmost;
      target[2] = source[2];
   }
}

public partial struct CamPoint { }

public partial struct CamMap
{
   public partial struct BlendOperation { }
}

public partial struct CamPerformanceReportItem
{
   public partial struct PerformanceData { }
}

/// <summary>The native renderers; Module1.GetRenderer reports Dotnet.</summary>
public enum CamRenderer
{
   Dotnet,
}
