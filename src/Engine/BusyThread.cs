/*
 * Names the thread a busy notification concerns: Foreground (0) or Background (1).
 */
namespace Daldatec.Engine
{
    public enum BusyThread
    {
        Foreground = 0,
        Background = 1
    }
}
