/*
 * The battle map entity cache interface, which extends IMapEntityMapCache without adding members.
 */
namespace SongsOfConquest.Common.Map.Cache
{
    public interface IBattleMapEntityCache : IMapEntityMapCache
    {
    }
}
