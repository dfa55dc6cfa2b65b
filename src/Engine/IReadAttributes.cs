/*
 * Contract for objects whose attribute reading can be switched on or off, exposing a get-only
 * Attributes collection.
 */
namespace Daldatec.Engine
{
    public interface IReadAttributes
    {
        bool ReadAttributes { get; set; }
        StringCollection Attributes { get; }
    }
}
