/*
 * Builds battle map entity states from map format records: each state takes an id from the given
 * provider, the record's id as its blueprint id and the record's coordinates as its position, and
 * blueprints holding a BattleClaimableComponent also add claimable data.
 */
using SongsOfConquest.Common.Entities;
using SongsOfConquest.Common.Entities.Battle;
using SongsOfConquest.Common.Gamestate;
using SongsOfConquest.Common.Map;
using UnityEngine;

namespace SongsOfConquest.Server.Battle.Facade
{
    public class ServerBattleMapEntityFacade
    {
        private readonly IMapEntityManifest _manifest;

        public ServerBattleMapEntityFacade(IMapEntityManifest manifest)
        {
            _manifest = manifest;
        }

        /// <summary>
        /// A state under a new id at the format's position; a claimable blueprint gives it claimable
        /// data.
        /// </summary>
        public IMapEntityState CreateState(MapEntityFormat format, IUniqueIdProvider idProvider)
        {
            // The id comes from the provider, not from the record, so two states created from the
            // same record get two different ids.
            var state = new MapEntityState
            {
                Id = idProvider.GenerateUniqueId(),
                BlueprintId = (ushort)format.Id,
                Position = new Vector2Int(format.X, format.Y)
            };
            // Looks up the blueprint by the id already cast to ushort, so the lookup matches the
            // BlueprintId stored on the state.
            if (_manifest.GetBlueprint(state.BlueprintId).HasComponentBlueprint<BattleClaimableComponent>())
            {
                // Added once, so a later GetComponentData call for
                // BattleClaimableComponentOverridableData finds this object, which starts
                // unclaimed.
                state.ComponentData.Add(new BattleClaimableComponentOverridableData());
            }
            return state;
        }
    }
}
