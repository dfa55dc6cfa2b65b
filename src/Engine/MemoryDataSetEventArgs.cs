/*
 * Passes a single Feature to handlers, fixed at construction and readable through Feature.
 */
using System;
using System.Diagnostics;

namespace Daldatec.Engine
{
    public sealed class MemoryDataSetEventArgs : System.EventArgs
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Feature feature_;
        public MemoryDataSetEventArgs(Feature feature)
        {
            feature_ = feature;
        }
        public Feature Feature
        {
            get
            {
                return feature_;
            }
        }
    }
}
