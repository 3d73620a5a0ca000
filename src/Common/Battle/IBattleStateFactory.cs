/*
 * Contract for building a battle state from each side's team, commander, troops, artifacts,
 * research, troop placements and map entity surrogates, together with the battle's flags, modes
 * and map.
 */
using SongsOfConquest.Common.Battle.States;
using SongsOfConquest.Common.Entities.Battle;
using SongsOfConquest.Common.Game;
using SongsOfConquest.Common.Gamestate;
using SongsOfConquest.Common.Gamestate.Commander;
using SongsOfConquest.Common.Map;

namespace SongsOfConquest.Common.Battle
{
    public interface IBattleStateFactory
    {
        /// <summary>
        /// Each side's arguments come in the same order, attacker first; post-battle actions are
        /// taken only for the attacker. Program passes empty arrays, not null, where a side has
        /// nothing.
        /// </summary>
        IBattleState Create(int id,
            ITeamState attackingTeam, ICommanderState attackingCommander, ITroopState[] attackingTroops,
            IArtifactState[] attackingArtifacts, IResearchState[] attackingResearch,
            BattleTroopPlacementDefinition[] attackingPlacements, MapEntitySurrogateDefinition[] attackingMapEntities,
            PostBattleAction[] attackerPostBattleActions,
            ITeamState defendingTeam, ICommanderState defendingCommander, ITroopState[] defendingTroops, IArtifactState[] defendingArtifacts, IResearchState[] defendingResearch,
            BattleTroopPlacementDefinition[] defendingPlacements, MapEntitySurrogateDefinition[] defendingMapEntities,
            bool isQuickBattle, bool isReplay, GameMode gameMode, BattleMode battleMode, MapFormat map);
    }
}
