/*
 * Returns true only for the seven named LogLevel members from All to None, and false for any other
 * value cast to the enum.
 */
using Daldatec.Engine;
using System;

namespace Daldatec.Internal.Engine
{
    public sealed class LogLevelVerifier
    {
        private LogLevelVerifier()
        {
        }
        public static Boolean Verify(LogLevel value)
        {
            // Each comparison is evaluated with |, and the combined result is then tested against
            // false.
            if(((value == LogLevel.All)
                | (value == LogLevel.Debug)
                | (value == LogLevel.Information)
                | (value == LogLevel.Warning)
                | (value == LogLevel.Error)
                | (value == LogLevel.Fatal)
                | (value == LogLevel.None)) == false)
            {
                return false;
            }
            return true;
        }
    }
}
