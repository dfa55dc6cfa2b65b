/*
 * Checks whether an AttributeType value is one of the six members listed below, so an arbitrary
 * integer cast to the enum can be rejected.
 */
using Daldatec.Engine;

namespace Daldatec.Internal.Engine
{
   public sealed class AttributeTypeVerifier
   {
      /// <summary>
      /// Private constructor, because the class offers only the static check.
      /// </summary>
      private AttributeTypeVerifier ()
      {
      }

      [return: System.Runtime.InteropServices.MarshalAs (System.Runtime.InteropServices.UnmanagedType.U1)]
      public static bool Verify (AttributeType value)
      {
         switch (value) {
            case AttributeType.Unknown:
               return (true);
            case AttributeType.Int:
               return (true);
            case AttributeType.Atom:
               return (true);
            case AttributeType.Double:
               return (true);
            case AttributeType.String:
               return (true);
            case AttributeType.Bool:
               return (true);
            default:
               return (false);
         }
      }
   }
}
