/*
 * Handler signature for memory data set changes, taking the sender and a MemoryDataSetEventArgs.
 */
namespace Daldatec.Engine
{
    public delegate void MemoryDataSetEventHandler(object sender, MemoryDataSetEventArgs args);
}
