/*
 * Maps BattleMapEntities values to blueprints by casting each value to its ushort id and asking
 * the injected manifest.
 */
using SongsOfConquest.Common.Entities.Battle;

namespace SongsOfConquest.Common.Entities
{
    public class MapEntityManifestRetriever : IMapEntityManifestRetriever
    {
        private readonly IMapEntityManifest _manifest;

        public MapEntityManifestRetriever(IMapEntityManifest manifest)
        {
            _manifest = manifest;
        }

        public IMapEntityBlueprint GetBattleBlueprint(BattleMapEntities id)
        {
            // The enum's underlying type is ushort, so the cast is exact: for example,
            // SurrogateCastle becomes blueprint id 4.
            return _manifest.GetBlueprint((ushort)id);
        }
    }
}
