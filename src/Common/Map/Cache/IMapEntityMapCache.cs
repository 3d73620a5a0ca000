/*
 * The base map entity cache interface, which has no members and is extended by the adventure and
 * battle caches.
 */
namespace SongsOfConquest.Common.Map.Cache
{
    public interface IMapEntityMapCache
    {
    }
}
