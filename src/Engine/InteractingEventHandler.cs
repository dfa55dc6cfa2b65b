/*
 * Handler signature for interacting notifications, taking the sender and an InteractingEventArgs.
 */
namespace Daldatec.Engine
{
    public delegate void InteractingEventHandler(object sender, InteractingEventArgs args);
}
