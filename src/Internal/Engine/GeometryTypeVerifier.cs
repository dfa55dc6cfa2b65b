/*
 * Checks a GeometryType value against nine named members and returns false for anything else, such
 * as an integer cast to the enum that matches none of them.
 */
using Daldatec.Engine;
using System;

namespace Daldatec.Internal.Engine
{
    public sealed class GeometryTypeVerifier
    {
        private GeometryTypeVerifier()
        {
        }
        public static Boolean Verify(GeometryType value)
        {
            // The non-short-circuit | evaluates every comparison before the result is compared
            // with false.
            if(((value == GeometryType.Point)
                | (value == GeometryType.Line)
                | (value == GeometryType.Polygon)
                | (value == GeometryType.Mesh)
                | (value == GeometryType.Raster)
                | (value == GeometryType.MultiPoint)
                | (value == GeometryType.MultiLine)
                | (value == GeometryType.MultiPolygon)
                | (value == GeometryType.MultiGeometry)) == false)
            {
                return false;
            }
            return true;
        }
    }
}
