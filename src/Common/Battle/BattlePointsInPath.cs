/*
 * Declares the BattlePointsInPath class, which BattlePathfinder receives; it has no members.
 */
namespace SongsOfConquest.Common.Battle
{
    public class BattlePointsInPath
    {
    }
}
