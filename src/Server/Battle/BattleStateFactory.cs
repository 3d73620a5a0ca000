/*
 * Builds a new server-side battle state from the adventure-side states of an attacking and a
 * defending side. Create fills it in a fixed order: attacker team, commander, troops, artifacts
 * and research; then the same for the defender; then map entities from the battle map, siege
 * ownership, surrogate castles for each side, the initiative queue and threat levels. The new
 * BattleState is also passed as the unique id provider for the copied teams, artifacts, research,
 * bacterias and map entities, so the call order decides which ids they receive. Troop positions
 * come from the spawn points of the map's attacker or defender cluster blueprint, picked by index
 * through the placement definitions.
 */
using Fennelia.UtilityAI;
using SongsOfConquest.Client.Settings;
using SongsOfConquest.Common;
using SongsOfConquest.Common.Ai;
using SongsOfConquest.Common.Bacterias;
using SongsOfConquest.Common.Battle;
using SongsOfConquest.Common.Battle.States;
using SongsOfConquest.Common.Details;
using SongsOfConquest.Common.Entities;
using SongsOfConquest.Common.Entities.Adventure;
using SongsOfConquest.Common.Entities.Battle;
using SongsOfConquest.Common.Economy;
using SongsOfConquest.Common.Game;
using SongsOfConquest.Common.Gamestate;
using SongsOfConquest.Common.Gamestate.Commander;
using SongsOfConquest.Common.Map;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace SongsOfConquest.Server.Battle
{
    public class BattleStateFactory : IBattleStateFactory
    {
        /// <summary>
        /// Supplies the commander, troop and map entity factories, and is also handed to the
        /// initiative sort.
        /// </summary>
        private readonly IServerBattleFacade _battleFacade;
        /// <summary>
        /// Read only for the debug switch that turns battle AI off for every team.
        /// </summary>
        private readonly IClientSettings _clientSettings;
        private readonly IFactionLookup _factionLookup;
        private readonly IObjectSerializer _objectSerializer;
        /// <summary>
        /// Resolves the attacker and defender troop cluster blueprints whose spawn points position
        /// the troops.
        /// </summary>
        private readonly IMapEntityManifestRetriever _manifestRetriever;
        /// <summary>
        /// Called twice per battle, once from each side's point of view.
        /// </summary>
        private readonly IThreatLevelUtility _threatLevelUtility;
        /// <summary>
        /// Used only by the initiative sort that orders the turn queue.
        /// </summary>
        private readonly IBacteriaLookup _bacteriaLookup;

        public BattleStateFactory(IServerBattleFacade battleFacade, IClientSettings clientSettings, IFactionLookup factionLookup,
            IObjectSerializer objectSerializer,
            IMapEntityManifestRetriever manifestRetriever, IThreatLevelUtility threatLevelUtility, IBacteriaLookup bacteriaLookup)
        {
            _battleFacade = battleFacade;
            _clientSettings = clientSettings;
            _factionLookup = factionLookup;
            _objectSerializer = objectSerializer;
            _manifestRetriever = manifestRetriever;
            _threatLevelUtility = threatLevelUtility;
            _bacteriaLookup = bacteriaLookup;
        }

        /// <summary>
        /// Every input array is walked with foreach or LINQ, so none may be null. The attacker's
        /// post-battle actions are copied into a new list, while both placement arrays are stored
        /// as given. The battle's Location is the defending commander's position.
        /// </summary>
        public IBattleState Create(int id,
            ITeamState attackingTeam, ICommanderState attackingCommander, ITroopState[] attackingTroops,
            IArtifactState[] attackingArtifacts, IResearchState[] attackingResearch,
            BattleTroopPlacementDefinition[] attackingPlacements, MapEntitySurrogateDefinition[] attackingMapEntities,
            PostBattleAction[] attackerPostBattleActions,
            ITeamState defendingTeam, ICommanderState defendingCommander, ITroopState[] defendingTroops, IArtifactState[] defendingArtifacts, IResearchState[] defendingResearch,
            BattleTroopPlacementDefinition[] defendingPlacements, MapEntitySurrogateDefinition[] defendingMapEntities,
            bool isQuickBattle, bool isReplay, GameMode gameMode, BattleMode battleMode, MapFormat map)
        {
            var battleState = new BattleState(id)
            {
                AttackingTeamId = attackingTeam.Id,
                DefendingTeamId = defendingTeam.Id,
                IsActive = true,
                IsQuickBattle = isQuickBattle,
                IsReplay = isReplay,
                GameMode = gameMode,
                BattleMode = battleMode,
                SyncedClients = new List<int>(),
                StartedClients = 0,
                HighestID = 0,
                Map = map,
                Location = defendingCommander.Position,
                AttackerPostBattleActions = attackerPostBattleActions.ToList(),
                AttackerTroopPlacements = attackingPlacements,
                DefenderTroopPlacements = defendingPlacements
            };

            // Create teams
            battleState.BattleTeams.Add(CreateBattleTeam(attackingTeam, isQuickBattle, battleState));

            // Create commanders
            var attackingBattleCommander = _battleFacade.Commanders.Create(attackingCommander, battleState);
            // The attacking commander's id is what ties each attacking troop created below to this
            // side.
            battleState.BattleCommanders.Add(attackingBattleCommander);
            
            // The order of this list defines the indices that placement SpawnpointId values refer
            // to.
            var attackerSpawnPoints = map.GetEntitySpawnPoints(_objectSerializer, _manifestRetriever.GetBattleBlueprint(BattleMapEntities.AttackerTroopCluster), TroopSpawnPointType.Battle).ToList();
            
            // Create and place attacker troops using algorithm
            foreach (var troop in attackingTroops)
            {
                var battleTroop = _battleFacade.Troops.Create(troop, attackingBattleCommander.Id, battleState);
                // SingleOrDefault gives null when no placement names this troop and throws if two
                // do, so each troop may be listed at most once.
                var placement = attackingPlacements.SingleOrDefault(x => x.TroopId == troop.Id);
                if (placement != null)
                {
                    // SpawnpointId is a list index, not an id lookup: with seven attacker spawn
                    // points, SpawnpointId 3 gives the fourth point, and 7 or more throws.
                    battleTroop.Position = attackerSpawnPoints[placement.SpawnpointId].Point;
                }
                else
                {
                    // A troop without a placement is logged with the full placement and spawn
                    // point tables and put at (0, 0), so the battle is still created.
                    LogPlacementErrors(attackingPlacements, map, troop, attackerSpawnPoints.ToArray(), isAttacker: true);
                    battleTroop.Position = Vector2Int.zero;
                }

                battleState.BattleTroops.Add(battleTroop);
            }

            // Create Copies of artifacts
            foreach (var artifact in attackingArtifacts)
            {
                // Artifacts of both sides share one list; each copy keeps its OwnerId to tell the
                // sides apart.
                battleState.Artifacts.Add(CreateBattleArtifact(artifact, battleState));
            }
            
            // Create Copies of research
            foreach (var researchState in attackingResearch)
            {
                battleState.ResearchStates.Add(CreateBattleResearch(researchState, battleState));
            }

            // Create teams
            battleState.BattleTeams.Add(CreateBattleTeam(defendingTeam, isQuickBattle, battleState));

            // Create commanders
            var defendingBattleCommander = _battleFacade.Commanders.Create(defendingCommander, battleState);
            battleState.BattleCommanders.Add(defendingBattleCommander);
            
            var defenderSpawnPoints = map.GetEntitySpawnPoints(_objectSerializer, _manifestRetriever.GetBattleBlueprint(BattleMapEntities.DefenderTroopCluster), TroopSpawnPointType.Battle).ToList();
            
            // Create and place defender troops using algorithm
            foreach (var troop in defendingTroops)
            {
                var battleTroop = _battleFacade.Troops.Create(troop, defendingBattleCommander.Id, battleState);
                // Same lookup and index rules as the attacker loop, but against the defender
                // cluster's spawn points.
                var placement = defendingPlacements.SingleOrDefault(x => x.TroopId == troop.Id);
                if (placement != null)
                {
                    battleTroop.Position = defenderSpawnPoints[placement.SpawnpointId].Point;
                }
                else
                {
                    LogPlacementErrors(defendingPlacements, map, troop, defenderSpawnPoints.ToArray(), isAttacker: false);
                    battleTroop.Position = Vector2Int.zero;
                }

                battleState.BattleTroops.Add(battleTroop);
            }

            // Create Copies of artifacts
            foreach (var artifact in defendingArtifacts)
            {
                battleState.Artifacts.Add(CreateBattleArtifact(artifact, battleState));
            }

            // Create Copies of research
            foreach (var researchState in defendingResearch)
            {
                battleState.ResearchStates.Add(CreateBattleResearch(researchState, battleState));
            }

            // Create map entities
            var defaultMapEntities = CreateMapEntities(_battleFacade, map, battleState);
            // Map-authored entities are added first, then attacker surrogates, then defender
            // surrogates, which fixes their order in MapEntityStates.
            for (var i = 0; i < defaultMapEntities.Length; ++i)
            {
                battleState.MapEntityStates.Add(defaultMapEntities[i]);
            }

            // Only the map-authored entities take siege ownership here; the surrogates set their
            // own owner as they are created.
            SetMapEntityOwners(battleState, defaultMapEntities, defendingTeam);

            var attackerSurrogateMapEntities = CreateMapEntitySurrogates(_battleFacade, attackingMapEntities, battleState, attackingTeam.Id);
            for (var i = 0; i < attackerSurrogateMapEntities.Length; ++i)
            {
                battleState.MapEntityStates.Add(attackerSurrogateMapEntities[i]);
            }

            var defenderSurrogateMapEntities = CreateMapEntitySurrogates(_battleFacade, defendingMapEntities, battleState, defendingTeam.Id);
            for (var i = 0; i < defenderSurrogateMapEntities.Length; ++i)
            {
                battleState.MapEntityStates.Add(defenderSurrogateMapEntities[i]);
            }

            // The queue is first built from all troops of both sides and then reordered by
            // initiative, using both team ids, bacteria data and the facade.
            var queue = BattleQueueUtilities.CreateQueue(battleState.BattleTroops).ToList();
            queue = BattleQueueUtilities
                .InitiativeSort(battleState.BattleTroops, queue, attackingTeam.Id, defendingTeam.Id, _bacteriaLookup, _battleFacade)
                .ToList();

            battleState.Queue = queue;
            // -1 stands for no current troop, which happens when the queue is empty, for example
            // when both troop arrays are empty.
            battleState.CurrentTroopId = queue.Count != 0 ? queue[0].Id : -1;

            // The arguments are swapped in the second call, so ThreatLevel is measured from the
            // attacker's side and DefenderThreatLevel from the defender's.
            battleState.ThreatLevel = _threatLevelUtility.GetThreatLevel(attackingCommander, attackingTroops, defendingCommander, defendingTroops);
            battleState.DefenderThreatLevel = _threatLevelUtility.GetThreatLevel(defendingCommander, defendingTroops, attackingCommander, attackingTroops);

            return battleState;
        }

        /// <summary>
        /// Builds one multi-line error that lists every received troop-to-spawn-point pair next to
        /// the indexed spawn points read from the map, so a missing or out-of-range SpawnpointId
        /// can be matched against the indices that exist.
        /// </summary>
        private static void LogPlacementErrors(BattleTroopPlacementDefinition[] placements, MapFormat map, ITroopState troop, EntitySpawnPointsEntry[] spawnpoints, bool isAttacker)
        {
            var teamType = isAttacker ? "Attacker" : "Defender";
            var errorMessage = $"Error in {teamType} spawn points. Setting troop to default position.\n";
            errorMessage += $"Failed on troop with id:{troop.Id}\n";
            errorMessage += $"BattleMap:{map.Metadata.Name}\n";
            errorMessage += $"Received placements from server:\n";
            foreach (var placement in placements)
            {
                errorMessage += $"\t troopId:{placement.TroopId}. spawnPointId:{placement.SpawnpointId}\n";
            }
            errorMessage += $"Spawn points retrieved from map:\n";
            for (var i = 0; i < spawnpoints.Length; i++)
            {
                var spawnpoint = spawnpoints[i];
                errorMessage += $"\t index:{i}. position:{spawnpoint.Point} ({spawnpoint.type})\n";
            }
            Debug.LogError(errorMessage);
        }

        /// <summary>
        /// Makes a separate TeamState with the same id, colours, faction index and name, but with
        /// its own resource amounts and its own bacteria copies.
        /// </summary>
        private ITeamState CreateBattleTeam(ITeamState team, bool isQuickbattle, IUniqueIdProvider idGenerator)
        {
            var battleTeam = new TeamState(team.Id, team.Colors, team.Color, team.FactionIndex, team.Name);
            // Amounts are read for every value of the ResourceType enum, so a newly added resource
            // type is copied without any change here.
            foreach (ResourceType resourceType in Enum.GetValues(typeof(ResourceType)))
            {
                battleTeam.Resources.AddResource(resourceType, team.Resources.GetResource(resourceType).Amount);
            }

            battleTeam.Bacterias = new List<BacteriaReference>();
            // A null bacteria list on the source team yields an empty list on the battle team
            // instead of null.
            if (team.Bacterias != null)
            {
                for (var i = 0; i < team.Bacterias.Count; ++i)
                {
                    // Each copy draws a fresh id from the battle state instead of keeping the
                    // source bacteria's id.
                    battleTeam.Bacterias.Add(team.Bacterias[i].Copy(idGenerator.GenerateUniqueId()));
                }
            }

            battleTeam.AiMode = CalculateAiMode(team, isQuickbattle, _clientSettings.Debug.DisableBattleAI);
            battleTeam.AiDifficulty = team.AiDifficulty;
            battleTeam.IsAlive = team.IsAlive;

            return battleTeam;
        }
        
        /// <summary>
        /// The debug switch overrides everything. In a quick battle every team is auto-battled: a
        /// team in any other mode becomes FullAutoBattle, while a team marked OffForTesting keeps
        /// that mode. Outside quick battles the team's own mode is used unchanged.
        /// </summary>
        private static AiMode CalculateAiMode(ITeamState team, bool isQuickbattle, bool disableBattleAI)
        {
            if (disableBattleAI)
            {
                return AiMode.Off;
            }

            if (isQuickbattle)
            {
                return team.AiMode == AiMode.OffForTesting
                    ? AiMode.OffForTesting
                    : AiMode.FullAutoBattle;
            }

            return team.AiMode;
        }

        /// <summary>
        /// Keeps the artifact's id, type, owner, position index and equipped slot, but gives each
        /// bacteria copy a fresh id from the battle state.
        /// </summary>
        private static IArtifactState CreateBattleArtifact(IArtifactState artifact, IUniqueIdProvider idGenerator)
        {
            var battleArtifact = new ArtifactState(artifact.Id, artifact.Type)
            {
                OwnerId = artifact.OwnerId,
                PositionIndex = artifact.PositionIndex,
                EquippedInSlot = artifact.EquippedInSlot
            };

            for (var i = 0; i < artifact.Bacterias.Count; ++i)
            {
                battleArtifact.Bacterias.Add(artifact.Bacterias[i].Copy(idGenerator.GenerateUniqueId()));
            }

            return battleArtifact;
        }
        
        /// <summary>
        /// Keeps the research id, scope, type, owner, enabled flag and required map entity, but
        /// gives each bacteria copy a fresh id from the battle state.
        /// </summary>
        private static IResearchState CreateBattleResearch(IResearchState research, IUniqueIdProvider idGenerator)
        {
            var battleResearch = new ResearchState(research.Id, research.Scope, research.Type)
            {
                OwnerId = research.OwnerId,
                IsEnabled = research.IsEnabled,
                RequiredMapEntityId = research.RequiredMapEntityId,
                RequiredMapEntity = research.RequiredMapEntity,
            };

            for (var i = 0; i < research.Bacterias.Count; ++i)
            {
                battleResearch.Bacterias.Add(research.Bacterias[i].Copy(idGenerator.GenerateUniqueId()));
            }

            return battleResearch;
        }
        
        /// <summary>
        /// Entries whose Id matches either troop cluster or the camera marker are left out of the
        /// battle entities; Create reads the cluster blueprints only for spawn points.
        /// </summary>
        private static IMapEntityState[] CreateMapEntities(IServerBattleFacade serverBattleFacade, MapFormat mapFormat, IUniqueIdProvider idGenerator)
        {
            return mapFormat.Contents.MapEntities
                .Where(mapEntityFormat => mapEntityFormat.Id != (int)BattleMapEntities.AttackerTroopCluster
                    && mapEntityFormat.Id != (int)BattleMapEntities.DefenderTroopCluster
                    && mapEntityFormat.Id != (int)BattleMapEntities.MapCameraMarker)
                .Select(mapEntityFormat => serverBattleFacade.MapEntities.CreateState(mapEntityFormat, idGenerator))
                .ToArray();
        }

        /// <summary>
        /// Does nothing unless the map metadata type counts as a siege. On a siege map every given
        /// entity that carries claimable data starts claimed by the defending team.
        /// </summary>
        private void SetMapEntityOwners(BattleState battleState, IMapEntityState[] entities, ITeamState defendingTeam)
        {
            if(!battleState.Map.Metadata.Type.IsSiege())
            {
                return;
            }

            foreach (var entity in entities)
            {
                if(entity.TryGetComponentData(out BattleClaimableComponentOverridableData claimable))
                {
                    claimable.ClaimedTeamId = defendingTeam.Id;
                }
            }
        }

        /// <summary>
        /// Creates one SurrogateCastle state per definition, so an empty array yields an empty
        /// array. Each castle's bacteria list is replaced by copies of its definition's bacterias
        /// with fresh ids, and the castle is claimed for owningTeamId when it has claimable data.
        /// </summary>
        private static IMapEntityState[] CreateMapEntitySurrogates(IServerBattleFacade serverBattleFacade,
            MapEntitySurrogateDefinition[] surrogateDefinitions, IUniqueIdProvider idGenerator, int owningTeamId)
        {
            var entities = new List<IMapEntityState>();
            foreach(var surrogateDefinition in surrogateDefinitions) 
            {
                // Every surrogate is built from the same fixed format, so surrogates differ from
                // one another only by their generated ids, bacterias and owner.
                var entity = serverBattleFacade.MapEntities.CreateState(new MapEntityFormat(0, 0, (int)BattleMapEntities.SurrogateCastle, null, ""), idGenerator);
                entity.Bacterias = surrogateDefinition.Bacterias.Select(x => x.Copy(idGenerator.GenerateUniqueId())).ToList();
                // The null check covers a castle without claimable data; such a surrogate is still
                // added, with no owner set here.
                var claimableData = entity.GetComponentData<BattleClaimableComponentOverridableData>();
                if(claimableData != null)
                {
                    claimableData.ClaimedTeamId = owningTeamId;
                }

                entities.Add(entity);
            }

            return entities.ToArray();
        }
    }
}
