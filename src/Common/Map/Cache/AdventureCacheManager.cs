/*
 * Declares AdventureCacheManager as an implementation of both ICacheManager and the pathfinding
 * library's IPathfinderCacheProvider.
 */
using Fennelia.Pathfinding;

namespace SongsOfConquest.Common.Map.Cache
{
    public class AdventureCacheManager : ICacheManager, IPathfinderCacheProvider
    {
    }
}
