/*
 * Declares the BattleAchievementsManager class for the client battle; it has no members.
 */
namespace SongsOfConquest.Client.Battle
{
    public class BattleAchievementsManager
    {
    }
}
