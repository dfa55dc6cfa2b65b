using Daldatec.Engine;
using System;

namespace Daldatec.Internal.Engine
{
    public sealed class BusyThreadVerifier
    {
        private BusyThreadVerifier()
        {
        }
        public static Boolean Verify(BusyThread value)
        {
            // Accepts only Foreground and Background. Any other numeric value returns false.
            if(((value == BusyThread.Foreground)
                | (value == BusyThread.Background)) == false)
            {
                return false;
            }
            return true;
        }
    }
}
