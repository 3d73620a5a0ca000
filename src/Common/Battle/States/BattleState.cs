/*
 * Holds the mutable state of one battle: both team ids, flags and modes, the map, placements, the
 * teams, commanders, troops, artifacts, research and map entities, the turn queue and the threat
 * levels. The entity lists are get-only and start empty, so callers fill them in place; Queue
 * alone can be replaced. GenerateUniqueId hands out new ids from HighestID.
 */
using SongsOfConquest.Common.Battle;
using SongsOfConquest.Common.Entities;
using SongsOfConquest.Common.Game;
using SongsOfConquest.Common.Gamestate;
using SongsOfConquest.Common.Gamestate.Commander;
using SongsOfConquest.Common.Map;
using System.Collections.Generic;
using UnityEngine;

namespace SongsOfConquest.Common.Battle.States
{
    public class BattleState : IBattleState, IUniqueIdProvider
    {
        public BattleState(int id)
        {
            Id = id;
        }

        public int Id { get; }
        public int AttackingTeamId { get; set; }
        public int DefendingTeamId { get; set; }
        public bool IsActive { get; set; }
        public bool IsQuickBattle { get; set; }
        public bool IsReplay { get; set; }
        public GameMode GameMode { get; set; }
        public BattleMode BattleMode { get; set; }
        /// <summary>
        /// SyncedClients, AttackerPostBattleActions and both placement arrays have no initializer,
        /// so they stay null until assigned, unlike the get-only lists.
        /// </summary>
        public List<int> SyncedClients { get; set; }
        public int StartedClients { get; set; }
        /// <summary>
        /// Must be at least every id already in use in this battle, or GenerateUniqueId can hand
        /// out an id that is taken.
        /// </summary>
        public int HighestID { get; set; }
        public MapFormat Map { get; set; }
        public Vector2Int Location { get; set; }
        public List<PostBattleAction> AttackerPostBattleActions { get; set; }
        public BattleTroopPlacementDefinition[] AttackerTroopPlacements { get; set; }
        public BattleTroopPlacementDefinition[] DefenderTroopPlacements { get; set; }
        public List<ITeamState> BattleTeams { get; } = new List<ITeamState>();
        public List<ICommanderState> BattleCommanders { get; } = new List<ICommanderState>();
        public List<ITroopState> BattleTroops { get; } = new List<ITroopState>();
        public List<IArtifactState> Artifacts { get; } = new List<IArtifactState>();
        public List<IResearchState> ResearchStates { get; } = new List<IResearchState>();
        public List<IMapEntityState> MapEntityStates { get; } = new List<IMapEntityState>();
        /// <summary>
        /// Settable, unlike the other lists, so a sorted queue can replace it as a whole.
        /// </summary>
        public List<ITroopState> Queue { get; set; } = new List<ITroopState>();
        public int CurrentTroopId { get; set; }
        public float ThreatLevel { get; set; }
        public float DefenderThreatLevel { get; set; }

        /// <summary>
        /// Counts up from HighestID.
        /// </summary>
        public int GenerateUniqueId()
        {
            // Pre-increment stores and returns the new value: with HighestID 21, a call returns 22
            // and leaves 22 stored.
            return ++HighestID;
        }
    }
}
