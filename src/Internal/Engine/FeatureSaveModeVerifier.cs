/*
 * Reports whether a FeatureSaveMode value is one of its two named members, XY or XYZ; any other
 * value cast to the enum returns false.
 */
using Daldatec.Engine;
using System;

namespace Daldatec.Internal.Engine
{
    public sealed class FeatureSaveModeVerifier
    {
        private FeatureSaveModeVerifier()
        {
        }
        public static Boolean Verify(FeatureSaveMode value)
        {
            if(((value == FeatureSaveMode.XY)
                | (value == FeatureSaveMode.XYZ)) == false)
            {
                return false;
            }
            return true;
        }
    }
}
