/*
 * Looks up a battle blueprint by a BattleMapEntities value instead of a raw ushort id.
 */
using SongsOfConquest.Common.Entities.Battle;

namespace SongsOfConquest.Common.Entities
{
    public interface IMapEntityManifestRetriever
    {
        IMapEntityBlueprint GetBattleBlueprint(BattleMapEntities id);
    }
}
