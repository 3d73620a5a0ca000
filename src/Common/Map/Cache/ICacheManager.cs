/*
 * The base cache manager interface, which has no members and is extended by IBattleCacheManager.
 */
namespace SongsOfConquest.Common.Map.Cache
{
    public interface ICacheManager
    {
    }
}
