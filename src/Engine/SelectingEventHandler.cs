/*
 * Handler signature for selecting notifications, taking the sender and a SelectingEventArgs.
 */
namespace Daldatec.Engine
{
    public delegate void SelectingEventHandler(object sender, SelectingEventArgs args);
}
