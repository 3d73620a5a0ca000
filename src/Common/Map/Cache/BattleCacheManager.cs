/*
 * Declares BattleCacheManager as an implementation of IBattleCacheManager, which combines the
 * cache manager and pathfinder cache roles.
 */
namespace SongsOfConquest.Common.Map.Cache
{
    public class BattleCacheManager : IBattleCacheManager
    {
    }
}
