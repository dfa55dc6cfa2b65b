/*
 * Tool interactions: MoveFeature, MoveNode, AddNode or RemoveNode, numbered 0 to 3.
 */
namespace Daldatec.Engine
{
    public enum ToolInteraction
    {
        RemoveNode = 3,
        AddNode = 2,
        MoveNode = 1,
        MoveFeature = 0
    }
}
