/*
 * Carries one status report to handlers: an integer id, a message, a percentage, a flag saying
 * whether that percentage holds a usable value, and a flag marking the last report. All five
 * values are stored as given and exposed read-only.
 */
using System;
using System.Diagnostics;

namespace Daldatec.Engine
{
    public sealed class StatusChangedEventArgs : System.EventArgs
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32 id_;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String message_;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32 percentComplete_;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Boolean isPercentCompleteValid_;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Boolean isLast_;
        /// <summary>
        /// No range check is made: percentComplete is kept even when isPercentCompleteValid is
        /// false or the value lies outside 0 to 100.
        /// </summary>
        public StatusChangedEventArgs(Int32 id, String message, Int32 percentComplete, Boolean isPercentCompleteValid, Boolean isLast)
        {
            id_ = id;
            message_ = message;
            percentComplete_ = percentComplete;
            isPercentCompleteValid_ = isPercentCompleteValid;
            isLast_ = isLast;
        }
        public Int32 Id
        {
            get
            {
                return id_;
            }
        }
        public String Message
        {
            get
            {
                return message_;
            }
        }
        public Int32 PercentComplete
        {
            get
            {
                return percentComplete_;
            }
        }
        public Boolean IsPercentCompleteValid
        {
            get
            {
                return isPercentCompleteValid_;
            }
        }
        public Boolean IsLast
        {
            get
            {
                return isLast_;
            }
        }
    }
}
