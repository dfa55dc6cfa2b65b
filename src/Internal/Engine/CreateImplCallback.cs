/*
 * Callback signature that takes no arguments and returns a plain object.
 */
namespace Daldatec.Internal.Engine
{
    public delegate object CreateImplCallback();
}
