/*
 * Repeat modes; No equals Interval | 1, which is 3, so the values run from 0 to 5 with no gaps.
 */
namespace Daldatec.Engine
{
    public enum Repeat
    {
        Nodes = 0,
        FarthestAtDirection = 5,
        Distributed = 4,
        Interval = 2,
        No = Interval | 1,
        Node = 1
    }
}
