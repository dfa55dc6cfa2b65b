/*
 * Reports a tool interaction to handlers: which ToolInteraction ran, the features involved, a node
 * index and an aborted flag. Every value except Aborted is fixed at construction.
 */
using System;
using System.Diagnostics;

namespace Daldatec.Engine
{
    public sealed class InteractedEventArgs : System.EventArgs
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ToolInteraction interaction_;
        private FeatureCollection features_;
        private Int32 node_;
        private Boolean aborted_;
        public InteractedEventArgs(ToolInteraction interaction, FeatureCollection features, Int32 nodeIndex, Boolean aborted)
        {
            interaction_ = interaction;
            features_ = features;
            node_ = nodeIndex;
            aborted_ = aborted;
        }
        public ToolInteraction Interaction
        {
            get
            {
                return interaction_;
            }
        }
        public FeatureCollection Features
        {
            get
            {
                return features_;
            }
        }
        public Int32 Node
        {
            get
            {
                return node_;
            }
        }
        /// <summary>
        /// The only property with a setter, so a handler can change this flag after the event args
        /// are built.
        /// </summary>
        public Boolean Aborted
        {
            get
            {
                return aborted_;
            }set
            {
                aborted_ = value;
            }
        }
    }
}
