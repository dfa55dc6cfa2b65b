/*
 * Accepts the four ToolInteraction members MoveFeature, MoveNode, AddNode and RemoveNode, and
 * rejects any other value.
 */
using Daldatec.Engine;
using System;

namespace Daldatec.Internal.Engine
{
    public sealed class ToolInteractionVerifier
    {
        private ToolInteractionVerifier()
        {
        }
        public static Boolean Verify(ToolInteraction value)
        {
            switch (value)
            {
                case ToolInteraction.MoveFeature:
                    return true;
                case ToolInteraction.MoveNode:
                    return true;
                case ToolInteraction.AddNode:
                    return true;
                case ToolInteraction.RemoveNode:
                    return true;
                // Reached by any value outside those four cases, such as an undefined integer cast
                // to ToolInteraction.
                default:
                    return false;
            }
        }
    }
}
