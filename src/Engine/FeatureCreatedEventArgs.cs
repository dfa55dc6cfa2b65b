/*
 * Carries to handlers the Feature passed at construction, exposed read-only through Feature; null
 * is stored without a check.
 */
using System;
using System.Diagnostics;

namespace Daldatec.Engine
{
    public sealed class FeatureCreatedEventArgs : System.EventArgs
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Feature feature_;
        public FeatureCreatedEventArgs(Feature feature)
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
