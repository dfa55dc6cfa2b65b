/*
 * Callback signature that takes no arguments and returns nothing.
 */
namespace Daldatec.Internal.Engine
{
    public delegate void CleanUpHandler();
}
