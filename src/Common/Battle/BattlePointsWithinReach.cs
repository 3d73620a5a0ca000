/*
 * Declares the BattlePointsWithinReach class, which BattlePathfinder receives; it has no members.
 */
namespace SongsOfConquest.Common.Battle
{
    public class BattlePointsWithinReach
    {
    }
}
