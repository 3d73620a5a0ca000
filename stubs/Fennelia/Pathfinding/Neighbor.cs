// Stand-in for the studio's own framework (which can't be had here): only the members the project calls.
namespace Fennelia.Pathfinding
{
    /// <summary>
    /// The offset from a cell to one of its neighbors.
    /// </summary>
    public struct Neighbor
    {
        public int x, y;

        public Neighbor(int x, int y)
        {
            this.x = x;
            this.y = y;
        }

        public static readonly Neighbor[] SquareDiagonal =
        {
            new Neighbor(1, 0), new Neighbor(-1, 0), new Neighbor(0, 1), new Neighbor(0, -1),
            new Neighbor(1, 1), new Neighbor(1, -1), new Neighbor(-1, 1), new Neighbor(-1, -1)
        };

        public static readonly Neighbor[] Hexagon =
        {
            new Neighbor(1, 0), new Neighbor(-1, 0), new Neighbor(0, 1), new Neighbor(0, -1),
            new Neighbor(1, 1), new Neighbor(-1, -1)
        };
    }
}
