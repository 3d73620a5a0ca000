/*
 * Combines ICacheManager with the pathfinding library's IPathfinderCacheProvider for the battle
 * cache manager.
 */
using Fennelia.Pathfinding;

namespace SongsOfConquest.Common.Map.Cache
{
    public interface IBattleCacheManager : ICacheManager, IPathfinderCacheProvider
    {
    }
}
