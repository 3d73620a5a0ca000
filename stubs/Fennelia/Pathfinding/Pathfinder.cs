// Stand-in for the studio's own framework (which can't be had here): only the members the project calls.
namespace Fennelia.Pathfinding
{
    public class Pathfinder : IPathfinder
    {
        private readonly Neighbor[] _neighbors;
        private readonly Settings _settings;

        public Pathfinder(Neighbor[] neighbors, Settings settings)
        {
            _neighbors = neighbors;
            _settings = settings;
        }

        public class Settings
        {
            public Unity.Mathematics.int2 maxDimensions;
            public int traversableElevation;
            public bool useCache;
            public bool useSquareHeuristic;
            public float squareHeuristicDistanceMultiplier;
        }
    }
}
