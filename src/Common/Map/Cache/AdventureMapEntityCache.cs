/*
 * Declares AdventureMapEntityCache as an implementation of IAdventureMapEntityCache, without
 * members.
 */
namespace SongsOfConquest.Common.Map.Cache
{
    public class AdventureMapEntityCache : IAdventureMapEntityCache
    {
    }
}
