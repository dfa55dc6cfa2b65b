/*
 * Kinds of attribute values, from Unknown (0) through Int, Atom, Double and String to Bool (5).
 */
namespace Daldatec.Engine
{
    using System;

    public enum AttributeType
    {
        Atom = 2,
        Unknown = 0,
        Bool = 5,
        Double = 3,
        Int = 1,
        String = 4
    }
}
