/*
 * AttributeValue holds one engine attribute value, boxed as exactly one of string, bool, long,
 * double or Atom, or null for an empty value. The constructors and implicit conversions narrow
 * every input to those five types, widening int to long and float to double, so readers only ever
 * test those five. Reading back works only on the exact type: TryGetValue returns false and the
 * explicit casts throw InvalidCastException when the stored type differs. An int is read from a
 * stored long after a range check. Equality and hashing defer to the boxed value, so a long 1 and
 * a double 1.0 are different values.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Text;

namespace Daldatec.Engine
{
   public struct AttributeValue : IEquatable<AttributeValue>
   {
      [DebuggerBrowsable (DebuggerBrowsableState.Never)]
      internal object value_;

      /// <summary>
      /// Accepts any object: null gives an empty value, the five stored types are kept as they are,
      /// and anything else is narrowed to one of them below.
      /// </summary>
      public AttributeValue (object obj)
      {
         if (obj == null) {
            value_ = null;
            return;
         }

         Type t = obj.GetType ();

         // These are exact type tests, and every one of these types is sealed or a value type, so
         // no subtype can slip past them.
         if (t == typeof (string) ||
             t == typeof (bool)   ||
             t == typeof (long)   ||
             t == typeof (double) ||
             t == typeof (Atom)) {
            value_ = obj;
            return;
         }

         // keep these ifs even if they are a bit primitive,
         // calling System.Convert is not possible since it will 
         // always convert to some decimal type which are not supported by AttributeValue
         if (t == typeof (float)) {
            // The object is unboxed as float first and then widened, because casting the object
            // straight to double would throw.
            value_ = (double)(float)obj; /*!suppressNext convcast */
            return;
         }

         // Likewise, an int is unboxed as int before it is widened to long.
         if (t == typeof (int)) {
            value_ = (long)(int)obj; /*!suppressNext convcast */
            return;
         }

         // last hope... try to use System.Convert.ToInt64
         try {
            // Any other IConvertible type ends up as a long: a boxed uint 4000000000 becomes
            // 4000000000L, and an enum becomes its underlying number. Values outside the long
            // range raise OverflowException, which is not caught here.
            value_ = System.Convert.ToInt64 (obj);
         } catch (InvalidCastException e) {
            throw new InvalidCastException ("Argument cannot be converted to a type supported by AttributeValue.", e);
         }
      }

      /// <summary>
      /// Unlike the object constructor, a null string throws instead of giving an empty value, and
      /// the implicit string conversion goes through here.
      /// </summary>
      public AttributeValue (string str)
      {
         if (null == str) {
            throw new ArgumentNullException ("str");
         }
         value_ = str;
      }

      public AttributeValue (float value)
      {
         value_ = (double)value;
      }

      public AttributeValue (long value)
      {
         value_ = value;
      }
      public AttributeValue (int value)
      {
         value_ = (long)value;
      }
      public AttributeValue (double value)
      {
         value_ = value;
      }
      public AttributeValue ([System.Runtime.InteropServices.MarshalAs (System.Runtime.InteropServices.UnmanagedType.U1)]bool value)
      {
         value_ = value;
      }
      public AttributeValue (Atom atom)
      {
         value_ = atom;
      }

      public static implicit operator AttributeValue (string str)
      {
         var value = new AttributeValue (str);
         return (value);
      }

      public static implicit operator AttributeValue (long value)
      {
         var av = new AttributeValue (value);
         return (av);
      }

      public static implicit operator AttributeValue (int value)
      {
         var av = new AttributeValue (value);
         return (av);
      }

      public static implicit operator AttributeValue (float value)
      {
         var av = new AttributeValue (value);
         return (av);
      }

      public static implicit operator AttributeValue (double value)
      {
         var av = new AttributeValue (value);
         return (av);
      }

      public static implicit operator AttributeValue ([System.Runtime.InteropServices.MarshalAs (System.Runtime.InteropServices.UnmanagedType.U1)]bool value)
      {
         var av = new AttributeValue (value);
         return (av);
      }

      public static implicit operator AttributeValue (Atom atom)
      {
         var av = new AttributeValue (atom);
         return (av);
      }

      /// <summary>
      /// True only for a default value or one built from a null object.
      /// </summary>
      public bool IsEmpty {
         [return: System.Runtime.InteropServices.MarshalAs (System.Runtime.InteropServices.UnmanagedType.U1)]
         get {
            return (value_ == null);
         }
      }

      public object Value {
         get {
            return (value_);
         }
      }

      /// <summary>
      /// Maps the stored runtime type to its AttributeType; an empty value gives Unknown.
      /// </summary>
      public AttributeType Type {
         get {
            if (null != value_) {
               Type t = value_.GetType ();
               if (t == typeof (Atom)) {
                  return (AttributeType.Atom);
               }
               if (t == typeof (string)) {
                  return (AttributeType.String);
               }
               if (t == typeof (double)) {
                  return (AttributeType.Double);
               }
               if (t == typeof (long)) {
                  return (AttributeType.Int);
               }
               if (t == typeof (bool)) {
                  return (AttributeType.Bool);
               }
            }
            return (AttributeType.Unknown);
         }
      }

      [return: System.Runtime.InteropServices.MarshalAs (System.Runtime.InteropServices.UnmanagedType.U1)]
      public bool TryGetValue (out string value)
      {
         // Each TryGetValue overload succeeds only when the stored type matches exactly. On
         // failure the out value is null, 0, false or a default Atom.
         if ((value_ != null) && (value_.GetType () == typeof (string))) {
            value = (string)value_;
            return (true);
         }

         value = null;
         return (false);
      }

      [return: System.Runtime.InteropServices.MarshalAs (System.Runtime.InteropServices.UnmanagedType.U1)]
      public bool TryGetValue (out long value)
      {
         if ((value_ != null) && (value_.GetType () == typeof (long))) {
            value = (long)value_;
            return (true);
         }

         value = 0;
         return (false);
      }

      [return: System.Runtime.InteropServices.MarshalAs (System.Runtime.InteropServices.UnmanagedType.U1)]
      public bool TryGetValue (out int value)
      {
         long tmp;
         if ((value_ != null) && (value_.GetType () == typeof (long))) {
            tmp = (long)value_;
            // Adding 2^31 shifts the int range onto 0..uint.MaxValue, so one unsigned comparison
            // checks both bounds. For example, 2147483647 maps to 4294967295 and passes,
            // 2147483648 maps to 4294967296 and fails, and -2147483649 maps to -1, which as a
            // ulong is huge and fails.
            if ((ulong)(tmp - int.MinValue) <= uint.MaxValue) {
               value = (int)tmp;
               return (true);
            }
         }

         value = 0;
         return (false);
      }

      [return: System.Runtime.InteropServices.MarshalAs (System.Runtime.InteropServices.UnmanagedType.U1)]
      public bool TryGetValue (out double value)
      {
         if ((value_ != null) && (value_.GetType () == typeof (double))) {
            value = (double)value_;
            return (true);
         }

         value = 0;
         return (false);
      }

      [return: System.Runtime.InteropServices.MarshalAs (System.Runtime.InteropServices.UnmanagedType.U1)]
      public bool TryGetValue (out bool value)
      {
         if ((value_ != null) && (value_.GetType () == typeof (bool))) {
            value = (bool)value_;
            return (true);
         }

         value = false;
         return (false);
      }

      [return: System.Runtime.InteropServices.MarshalAs (System.Runtime.InteropServices.UnmanagedType.U1)]
      public bool TryGetValue (out Atom value)
      {
         if ((value_ != null) && (value_.GetType () == typeof (Atom))) {
            value = (Atom)value_;
            return (true);
         }

         value = new Atom ();
         return (false);
      }

      /// <summary>
      /// Throws InvalidCastException for an empty value or any other stored type, as do the other
      /// explicit operators.
      /// </summary>
      public static explicit operator Atom (AttributeValue value)
      {
         Atom atom = new Atom ();
         object obj = value.value_;
         if ((obj != null) && (obj.GetType () == typeof (Atom))) {
            atom = (Atom)value.value_;
         } else {
            throw new InvalidCastException ();
         }

         return (atom);
      }

      [return: System.Runtime.InteropServices.MarshalAs (System.Runtime.InteropServices.UnmanagedType.U1)]
      public static explicit operator bool (AttributeValue value)
      {
         object obj = value.value_;
         if ((obj != null) && (obj.GetType () == typeof (bool))) {
            return ((bool)value.value_);
         }
         throw new InvalidCastException ();
      }

      public static explicit operator double (AttributeValue value)
      {
         object obj = value.value_;
         if ((obj != null) && (obj.GetType () == typeof (double))) {
            return ((double)value.value_);
         }
         throw new InvalidCastException ();
      }

      public static explicit operator int (AttributeValue value)
      {
         long tmp;
         object obj = value.value_;
         if ((obj != null) && (obj.GetType () == typeof (long))) {
            tmp = (long)value.value_;
            // Uses the same range test as TryGetValue(out int), so a long outside the int range
            // throws rather than being truncated.
            if ((ulong)(tmp - int.MinValue) <= uint.MaxValue) {
               return ((int)tmp);
            }
         }
         throw new InvalidCastException ();
      }

      public static explicit operator long (AttributeValue value)
      {
               object obj = value.value_;

         if ((obj != null) && (obj.GetType () == typeof (long))) {
            return ((long)value.value_);
         }

         throw new InvalidCastException ();
      }

      public static explicit operator string (AttributeValue value)
      {
         // Reuses TryGetValue, so an empty value throws as well.
         string str;
         if (value.TryGetValue (out str)) {
            return ((string)str);
         }

         throw new InvalidCastException ();
      }

      [return: System.Runtime.InteropServices.MarshalAs (System.Runtime.InteropServices.UnmanagedType.U1)]
      public override bool Equals (object obj)
      {
         // Only a boxed AttributeValue can compare equal; a raw string or number never does, even
         // if it matches the stored value.
         if (obj == null) {
            return (false);
         }
         if (obj.GetType () == typeof (AttributeValue)) {
            return (Equals ((AttributeValue)obj));
         }

         return (false);
      }

      [return: System.Runtime.InteropServices.MarshalAs (System.Runtime.InteropServices.UnmanagedType.U1)]
      public bool Equals (AttributeValue obj)
      {
               // Two empty values are equal, and an empty value never equals a set one.
               object obj_value_ = value_;

         if (obj_value_ != null) {
            return (obj_value_.Equals (obj.value_));
         }

         return (obj.value_ == null);
      }

      /// <summary>
      /// Empty values hash to 0, which matches Equals treating all empty values as equal.
      /// </summary>
      public override int GetHashCode ()
      {
         return (value_ == null ? 0 : value_.GetHashCode ());
      }

      /// <summary>
      /// Produces type-prefixed text such as Int64: 42 or String: "abc" for display; an empty value
      /// gives the text empty.
      /// </summary>
      public override string ToString ()
      {
         if (value_ == null) {
            return ("empty");
         }

         StringBuilder sb = new StringBuilder ();

         if (value_.GetType () == typeof (Atom)) {
            // Atom values print through Atom.ToString, and the chain below matches none of its
            // types for an Atom.
            sb.AppendFormat ("Atom: {0}", value_);
         }
         
         if (value_.GetType () == typeof (bool)) {
            sb.AppendFormat ("Boolean: {0}", value_);
         } else if (value_.GetType () == typeof (double)) {
            // Doubles are formatted with the UI culture, so the decimal separator can be a comma.
            double value = (double)value_;
            sb.AppendFormat ("Double: {0}",
               value.ToString (System.Globalization.CultureInfo.CurrentUICulture));
         } else if (value_.GetType () == typeof (long)) {
            sb.AppendFormat ("Int64: {0}", value_);
         } else if (value_.GetType () == typeof (string)) {
            sb.AppendFormat ("String: \"{0}\"", value_);
         }

         return (sb.ToString ());
      }

      [return: System.Runtime.InteropServices.MarshalAs (System.Runtime.InteropServices.UnmanagedType.U1)]
      public static bool operator == (AttributeValue x, AttributeValue y)
      {
         return (x.Equals (y));
      }

      [return: System.Runtime.InteropServices.MarshalAs (System.Runtime.InteropServices.UnmanagedType.U1)]
      public static bool operator != (AttributeValue x, AttributeValue y)
      {
         return (!x.Equals (y));
      }
   }
}
