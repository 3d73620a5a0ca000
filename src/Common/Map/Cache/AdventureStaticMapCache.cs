/*
 * Declares AdventureStaticMapCache as an implementation of IStaticMapCache, without members.
 */
namespace SongsOfConquest.Common.Map.Cache
{
    public class AdventureStaticMapCache : IStaticMapCache
    {
    }
}
