/*
 * Checks whether a Cursor value is one of the twelve members listed in Verify; any other value,
 * such as an integer cast to Cursor that matches none of them, yields false.
 */
namespace Daldatec.Internal.Engine 
{
    using System;
    using Daldatec.Engine;

    /// <summary>
    /// Verifies the Cursor enumeration.
    /// </summary>
    public sealed class CursorVerifier 
    {
        /// <summary>
        /// Private, so the class is never instantiated; Verify is static.
        /// </summary>
        private CursorVerifier() 
        {
        }

        /// <summary>
        /// Verifies the value using pattern matching.
        /// </summary>
        /// <param name="value">The enumeration value.</param>
        /// <returns>
        /// System.Boolean.
        /// </returns>
        public static bool Verify(Cursor value) 
        {
            switch(value) 
            {
                case Cursor.Default:
                case Cursor.None:
                case Cursor.Pan:
                case Cursor.Zoom:
                case Cursor.Rotate:
                case Cursor.SelectFeature:
                case Cursor.MoveFeature:
                case Cursor.MoveNode:
                case Cursor.AddNode:
                case Cursor.RemoveNode:
                case Cursor.CreateFeature:
                case Cursor.RectangleSelect:
                    return true;

                // Reached by any value that matches none of the listed cases.
                default:
                    return false;
            }
        }
    }
}
