/*
 * Handler signature for error notifications, taking the sender and an ErrorEventArgs.
 */
namespace Daldatec.Engine
{
    public delegate void ErrorEventHandler(object sender, ErrorEventArgs args);
}
