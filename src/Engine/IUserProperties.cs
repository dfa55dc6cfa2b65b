/*
 * Contract for objects that expose a get-only AttributeSet of user properties.
 */
namespace Daldatec.Engine
{
    public interface IUserProperties
    {
        AttributeSet UserProperties { get; }
    }
}
