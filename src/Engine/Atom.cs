/*
 * Atom wraps a native engine id for an interned string, so comparison, hashing and ordering work
 * on a single uint. Only the string constructor and ToString go back to the engine. Equal strings
 * give equal ids, so equal atoms stand for equal strings.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using Daldatec.Internal.Engine;

namespace Daldatec.Engine
{
   public partial struct Atom : IEquatable<Atom>, IComparable<Atom>
   {
      [DebuggerBrowsable (DebuggerBrowsableState.Never)]
      internal uint atom_;

      /// <summary>
      /// Wraps an id already obtained from the engine without looking it up again.
      /// </summary>
      internal Atom (uint atom)
      {
         atom_ = atom;
      }

      /// <summary>
      /// The atom of the string: equal strings give equal atoms.
      /// </summary>
      public Atom (string str)
      {
         atom_ = NativeEngine.Atom (str);
      }

      /// <summary>
      /// Each conversion calls the engine, so comparing an Atom with a string literal interns that
      /// literal first.
      /// </summary>
      public static implicit operator Atom (string str)
      {
         var atom = new Atom (str);
         return (atom);
      }

      /// <summary>
      /// The default struct with id 0, equal to new Atom ().
      /// </summary>
      public static Atom Empty {
         get {
            Atom atom;
            atom = new Atom ();
            return (atom);
         }
      }

      [return: System.Runtime.InteropServices.MarshalAs (System.Runtime.InteropServices.UnmanagedType.U1)]
      public override bool Equals (object obj)
      {
         if (null == obj) {
            return (false);
         }

         if (typeof (Atom) != obj.GetType ()) {
            return (false);
         }

         unsafe { return (atom_ == ((Atom)obj).atom_); }
      }

      [return: System.Runtime.InteropServices.MarshalAs (System.Runtime.InteropServices.UnmanagedType.U1)]
      public bool Equals (Atom obj)
      {
         unsafe {            return (atom_ == obj.atom_);
         }
      }

      /// <summary>
      /// Orders by numeric id, not by the text of the strings.
      /// </summary>
      public int CompareTo (Atom obj)
      {
         unsafe { return (atom_.CompareTo (obj.atom_)); }
      }

      /// <summary>
      /// The id itself, reinterpreted as an int.
      /// </summary>
      public override int GetHashCode ()
      {
         unsafe {
            return ((int)atom_);
         }
      }

      public override string ToString ()
      {
         unsafe {
            return (Daldatec.Internal.Engine.Converter.ToDotnet ((CamAtom)atom_));
         }
      }

      [return: System.Runtime.InteropServices.MarshalAs (System.Runtime.InteropServices.UnmanagedType.U1)]
      public static bool operator == (Atom x, Atom y)
      {
         return (x.atom_ == y.atom_);
      }

      [return: System.Runtime.InteropServices.MarshalAs (System.Runtime.InteropServices.UnmanagedType.U1)]
      public static bool operator != (Atom x, Atom y)
      {
         return (!(x.atom_ == y.atom_));
      }
   }
}
