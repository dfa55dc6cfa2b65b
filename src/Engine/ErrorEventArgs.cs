/*
 * Carries an error message, and optionally the exception behind it, to event handlers; both are
 * fixed at construction and exposed read-only.
 */
using System;
using System.Diagnostics;

namespace Daldatec.Engine
{
    public sealed class ErrorEventArgs : System.EventArgs
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String message_;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Exception exception_;
        public ErrorEventArgs(String message, Exception e)
        {
            message_ = message;
            exception_ = e;
        }
        /// <summary>
        /// Message-only form, which leaves Exception null.
        /// </summary>
        public ErrorEventArgs(String message)
        {
            message_ = message;
        }
        public String Message
        {
            get
            {
                return message_;
            }
        }
        public Exception Exception
        {
            get
            {
                return exception_;
            }
        }
    }
}
