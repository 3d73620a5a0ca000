/*
 * Declares BattleMapEntityCache as an implementation of IBattleMapEntityCache, without members.
 */
namespace SongsOfConquest.Common.Map.Cache
{
    public class BattleMapEntityCache : IBattleMapEntityCache
    {
    }
}
