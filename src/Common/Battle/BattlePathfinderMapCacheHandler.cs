/*
 * Declares the BattlePathfinderMapCacheHandler class for battles; it has no members.
 */
namespace SongsOfConquest.Common.Battle
{
    public class BattlePathfinderMapCacheHandler
    {
    }
}
