/*
 * Log levels whose values rise with severity, from All (0) through Fatal (5) to None (6); Error is
 * 4.
 */
namespace Daldatec.Engine
{
    public enum LogLevel
    {
        None = 6,
        Fatal = 5,
        Warning = 3,
        Information = 2,
        Debug = 1,
        All = 0,
        Error = 4
    }
}
