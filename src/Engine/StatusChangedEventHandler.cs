/*
 * Handler signature for status changes, taking the sender and a StatusChangedEventArgs.
 */
namespace Daldatec.Engine
{
    public delegate void StatusChangedEventHandler(object sender, StatusChangedEventArgs args);
}
