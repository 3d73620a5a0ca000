/*
 * Keeps the BattlePointsInPath and BattlePointsWithinReach helpers passed to its constructor in
 * read-only fields, fixed for the pathfinder's lifetime.
 */
namespace SongsOfConquest.Common.Battle
{
    public class BattlePathfinder
    {
        private readonly BattlePointsInPath _pointsInPath;
        private readonly BattlePointsWithinReach _pointsWithinReach;

        public BattlePathfinder(BattlePointsInPath pointsInPath, BattlePointsWithinReach pointsWithinReach)
        {
            _pointsInPath = pointsInPath;
            _pointsWithinReach = pointsWithinReach;
        }
    }
}
