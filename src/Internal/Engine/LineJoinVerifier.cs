/*
 * Checks whether a LineJoin value is one of Miter, Round or Bevel; every other value, such as an
 * integer cast to LineJoin, gives false.
 */
using System.Runtime.InteropServices;
using Daldatec.Engine;

namespace Daldatec.Internal.Engine
{
    public sealed class LineJoinVerifier
    {
        /// <summary>
        /// Private, so the class offers only the static Verify.
        /// </summary>
        private LineJoinVerifier()
        {
        }

        /// <summary>
        /// When marshaled to native code, the bool return travels as a single byte.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public static bool Verify(Daldatec.Engine.LineJoin value)
        {
            switch (value)
            {
                case Daldatec.Engine.LineJoin.Miter:
                    return true;
                case Daldatec.Engine.LineJoin.Round:
                    return true;
                case Daldatec.Engine.LineJoin.Bevel:
                    return true;
                default:
                    return false;
            }
        }
    }

}
