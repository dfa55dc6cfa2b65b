/*
 * Gives selection handlers a collection of Ids, an integer X and Y position and a
 * multiple-selection flag. The values are stored as passed, with no checks, and exposed read-only.
 */
using System;
using System.Diagnostics;

namespace Daldatec.Engine
{
    public sealed class SelectingEventArgs : System.EventArgs
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IdCollection ids_;
        private Int32 x_;
        private Int32 y_;
        private Boolean multiSelect_;
        public SelectingEventArgs(IdCollection ids, Int32 x, Int32 y, Boolean multiSelect)
        {
            ids_ = ids;
            x_ = x;
            y_ = y;
            multiSelect_ = multiSelect;
        }
        public IdCollection Ids
        {
            get
            {
                return ids_;
            }
        }
        public Int32 X
        {
            get
            {
                return x_;
            }
        }
        public Int32 Y
        {
            get
            {
                return y_;
            }
        }
        public Boolean MultiSelect
        {
            get
            {
                return multiSelect_;
            }
        }
    }
}
