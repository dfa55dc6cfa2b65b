namespace Daldatec.Internal.Engine 
{
    using System;
    using Daldatec.Engine;

    /// <summary>
    /// Verifies the CrsSource enumeration.
    /// </summary>
    public sealed class CrsSourceVerifier 
    {
        private CrsSourceVerifier() 
        {
        }

        /// <summary>
        /// Verifies the value using pattern matching.
        /// </summary>
        /// <param name="value">The enumeration value.</param>
        /// <returns>
        /// System.Boolean.
        /// </returns>
        public static bool Verify(CrsSource value) 
        {
            // An explicit case list rather than Enum.IsDefined, so any integer cast to CrsSource
            // outside these three members returns false.
            switch(value) 
            {
                case CrsSource.File:
                case CrsSource.Argument:
                case CrsSource.GroundControlPoints:
                    return true;

                default:
                    return false;
            }
        }
    }
}
