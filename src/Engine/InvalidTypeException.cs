/*
 * Exception carrying the given type's ToString text as its message.
 */
namespace Daldatec.Engine
{
    public class InvalidTypeException : System.Exception
    {
        public InvalidTypeException(System.Type type) : base(type.ToString()) { }
    }
}
