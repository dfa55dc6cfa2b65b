/*
 * Carries the feature interactions in play, together with an integer X and Y position, to
 * handlers; all three values are set by the constructor and only read afterwards.
 */
using System;
using System.Diagnostics;

namespace Daldatec.Engine
{
    public sealed class InteractingEventArgs : System.EventArgs
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private FeatureInteractionCollection featureInteractions_;
        private Int32 x_;
        private Int32 y_;
        public InteractingEventArgs(FeatureInteractionCollection featureInteractions, Int32 x, Int32 y)
        {
            featureInteractions_ = featureInteractions;
            x_ = x;
            y_ = y;
        }
        public FeatureInteractionCollection FeatureInteractions
        {
            get
            {
                return featureInteractions_;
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
    }
}
