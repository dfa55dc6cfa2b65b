/*
 * Ways a blend step combines colors: Blend, Replace, Modulate or Decal, numbered 0 to 3.
 */
namespace Daldatec.Engine
{
    public enum BlendOperation
    {
        Replace = 1,
        Blend = 0,
        Decal = 3,
        Modulate = 2
    }
}
