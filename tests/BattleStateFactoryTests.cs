/*
 * Tests the battle-state factory, resolved from a root container that the constructor fills with
 * the server bindings and a battle manifest extended by a tower and a rock blueprint. Each test
 * first changes some of the mutable fields below, then calls Create. Create builds a small siege
 * map and both sides, passes them to the factory and casts the result to BattleState. xUnit
 * creates a new instance of the class for each test, so a test's changes to these fields never
 * reach another test.
 */
using SongsOfConquest.Client.Settings;
using SongsOfConquest.Common;
using SongsOfConquest.Common.Ai;
using SongsOfConquest.Common.Bacterias;
using SongsOfConquest.Common.Battle;
using SongsOfConquest.Common.Battle.States;
using SongsOfConquest.Common.Economy;
using SongsOfConquest.Common.Entities;
using SongsOfConquest.Common.Entities.Battle;
using SongsOfConquest.Common.Game;
using SongsOfConquest.Common.Gamestate;
using SongsOfConquest.Common.Gamestate.Commander;
using SongsOfConquest.Common.Map;
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using Zenject;

namespace SongsOfConquest.Tests
{
    public class BattleStateFactoryTests
    {
        /// <summary>
        /// Blueprint ids that the constructor adds to the manifest. Only Tower gets a
        /// BattleClaimableComponent, so the rock yields no claim data.
        /// </summary>
        private const ushort Tower = 10;
        private const ushort Rock = 11;

        private readonly DiContainer _container = TestWorld.CreateRootContainer();
        private MapType _mapType = MapType.Siege;
        private AiMode _attackerAiMode = AiMode.Normal;
        private bool _isQuickBattle;
        /// <summary>
        /// Troop 101 asks for attacker spawn point 1 and troop 102 for spawn point 0; the expected
        /// positions below show how these indexes resolve on the map.
        /// </summary>
        private BattleTroopPlacementDefinition[] _attackerPlacements =
        {
            new BattleTroopPlacementDefinition { TroopId = 101, SpawnpointId = 1 },
            new BattleTroopPlacementDefinition { TroopId = 102, SpawnpointId = 0 }
        };
        private TroopState[] _attackerTroops =
        {
            new TroopState { Id = 101, OwnerId = 1, Size = 10, Health = 10, Initiative = 5 },
            new TroopState { Id = 102, OwnerId = 1, Size = 2, Health = 30, Initiative = 7 }
        };
        private TroopState[] _defenderTroops = { new TroopState { Id = 201, OwnerId = 2, Size = 5, Health = 20, Initiative = 7 } };

        private BattleState Create()
        {
            var serializer = _container.Resolve<IObjectSerializer>();
            // Serializes (x, y, type) tuples into the EntitySpawnPointsEntry array that a troop
            // cluster entity carries as its data string.
            string SpawnPoints(params (int x, int y, TroopSpawnPointType type)[] points) => serializer.Serialize(points
                .Select(p => new EntitySpawnPointsEntry { Point = new Vector2Int(p.x, p.y), type = p.type }).ToArray());
            var map = new MapFormat();
            map.Metadata.Name = "Test siege";
            map.Metadata.Type = _mapType;
            // Attacker spawn points, in map order: (1,1) Siege, (1,1) Battle, then
            // (2,2)+(1,0)=(3,2) Battle. The tests expect index 0 to be (1,1) and index 1 to be
            // (3,2), so the Siege point is not counted. The defender's index 0 is
            // (9,2)+(0,3)=(9,5).
            map.Contents.MapEntities.AddRange(new[]
            {
                new MapEntityFormat(1, 1, (int)BattleMapEntities.AttackerTroopCluster, "a", SpawnPoints((0, 0, TroopSpawnPointType.Siege), (0, 0, TroopSpawnPointType.Battle))),
                new MapEntityFormat(4, 6, (int)BattleMapEntities.MapCameraMarker, "c", null),
                new MapEntityFormat(2, 2, (int)BattleMapEntities.AttackerTroopCluster, "a", SpawnPoints((1, 0, TroopSpawnPointType.Battle))),
                new MapEntityFormat(9, 2, (int)BattleMapEntities.DefenderTroopCluster, "d", SpawnPoints((0, 3, TroopSpawnPointType.Battle))),
                new MapEntityFormat(7, 7, Tower, "t", null),
                new MapEntityFormat(3, 8, Rock, "r", null)
            });
            // Gold 300, bacteria type 7 and the AI mode are each asserted on the first battle team
            // later on.
            var attackingTeam = new TeamState(1, new UnityEngine.Color[0], new UnityEngine.Color(1, 0, 0, 1), 0, "Red")
            {
                Bacterias = new System.Collections.Generic.List<BacteriaReference> { new BacteriaReference(500, 7) },
                AiMode = _attackerAiMode,
                IsAlive = true
            };
            attackingTeam.Resources.AddResource(ResourceType.Gold, 300);
            var defendingTeam = new TeamState(2, new UnityEngine.Color[0], new UnityEngine.Color(0, 0, 1, 1), 1, "Blue") { AiMode = AiMode.OffForTesting };
            // Each owner carries a bacteria of its own type (artifact 8, research 9, attacker
            // surrogate 6), so the assertions can tell which bacteria reached which battle state.
            var artifact = new ArtifactState(300, 4) { OwnerId = 1, EquippedInSlot = 2 };
            artifact.Bacterias.Add(new BacteriaReference(501, 8));
            var research = new ResearchState(400, 1, 3) { OwnerId = 2, IsEnabled = true };
            research.Bacterias.Add(new BacteriaReference(502, 9));
            var surrogate = new MapEntitySurrogateDefinition();
            surrogate.Bacterias.Add(new BacteriaReference(503, 6));

            // The attacker's arguments come first, then the defender's. The defender commander's
            // position (30, 40) is expected back as battle.Location. Only the attacker's surrogate
            // carries a bacteria.
            return (BattleState)_container.Resolve<IBattleStateFactory>().Create(42,
                attackingTeam, new CommanderState { Id = 11, OwnerId = 1, Level = 10 },
                _attackerTroops,
                new IArtifactState[] { artifact }, new IResearchState[0], _attackerPlacements,
                new[] { surrogate }, new PostBattleAction[0],
                defendingTeam, new CommanderState { Id = 21, OwnerId = 2, Position = new Vector2Int(30, 40) }, _defenderTroops,
                new IArtifactState[0], new IResearchState[] { research },
                new[] { new BattleTroopPlacementDefinition { TroopId = 201, SpawnpointId = 0 } }, new[] { new MapEntitySurrogateDefinition() },
                _isQuickBattle, false, GameMode.Adventure, BattleMode.Manual, map);
        }

        /// <summary>
        /// Adds the blueprints before InstallServer, so the manifest is already complete when the
        /// server installs.
        /// </summary>
        public BattleStateFactoryTests()
        {
            var manifest = TestWorld.CreateBattleManifest();
            manifest.Blueprints.Add(new MapEntityBlueprint { Id = Tower, Components = { new BattleClaimableComponent() } });
            manifest.Blueprints.Add(new MapEntityBlueprint { Id = Rock });
            TestWorld.InstallServer(_container, manifest);
        }

        [Fact]
        public void CreateBuildsTheBattleFromBothSides()
        {
            var battle = Create();

            Assert.Equal(new[] { 1, 2 }, battle.BattleTeams.Select(x => x.Id));
            Assert.Equal(300, battle.BattleTeams[0].Resources.GetResource(ResourceType.Gold).Amount);
            Assert.Equal(7, battle.BattleTeams[0].Bacterias.Single().Type);
            Assert.Equal(AiMode.Normal, battle.BattleTeams[0].AiMode);
            Assert.Equal(new Vector2Int(30, 40), battle.Location);

            var troops = battle.BattleTroops;
            // Worked trace from the spawn points: 101 at index 1 gives (3,2), 102 at index 0 gives
            // (1,1), and 201 gives (9,5). Troops stay in input order, attackers first.
            Assert.Equal(new[] { new Vector2Int(3, 2), new Vector2Int(1, 1), new Vector2Int(9, 5) }, troops.Select(x => x.Position));
            Assert.Equal(new[] { battle.BattleCommanders[0].Id, battle.BattleCommanders[0].Id, battle.BattleCommanders[1].Id }, troops.Select(x => x.CommanderId));
            // Initiative 7 for 102 and 201: the attacker's goes first.
            Assert.Equal(new[] { troops[1].Id, troops[2].Id, troops[0].Id }, battle.Queue.Select(x => x.Id));
            // The current troop is expected to be the head of the queue.
            Assert.Equal(troops[1].Id, battle.CurrentTroopId);

            Assert.Equal(8, battle.Artifacts.Single().Bacterias.Single().Type);
            Assert.Equal(9, battle.ResearchStates.Single().Bacterias.Single().Type);

            // Tower, rock, then a surrogate castle for each side.
            var entities = battle.MapEntityStates;
            Assert.Equal(new ushort[] { Tower, Rock, 4, 4 }, entities.Select(x => x.BlueprintId));
            // Rock has no claim data and is filtered out. In a siege the tower goes to the
            // defender (2), and the two castles go to attacker (1) and defender (2).
            Assert.Equal(new int?[] { 2, 1, 2 }, entities.Select(x => x.GetComponentData<BattleClaimableComponentOverridableData>()?.ClaimedTeamId).Where(x => x != null));
            Assert.Equal(6, entities[2].Bacterias.Single().Type);

            // Gathers the ids of every bacteria, troop, commander and map entity in the battle.
            // They must be distinct and lie in 1..HighestID.
            var ids = battle.BattleTeams[0].Bacterias.Concat(battle.Artifacts[0].Bacterias).Concat(battle.ResearchStates[0].Bacterias)
                .Concat(entities[2].Bacterias).Select(x => x.Id)
                .Concat(troops.Select(x => x.Id)).Concat(battle.BattleCommanders.Select(x => x.Id)).Concat(entities.Select(x => x.Id)).ToList();
            Assert.Equal(ids.Count, ids.Distinct().Count());
            Assert.All(ids, id => Assert.InRange(id, 1, battle.HighestID));

            // Attacker: 160 strength at level 10 (x2) = 320; defender: 100.
            Assert.Equal(100f / 320f, battle.ThreatLevel, 4);
            Assert.Equal(320f / 100f, battle.DefenderThreatLevel, 4);
        }

        /// <summary>
        /// Expected precedence: the debug switch forces Off; otherwise a quick battle gives
        /// FullAutoBattle unless the team is OffForTesting; otherwise the team's own mode is kept.
        /// </summary>
        [Theory]
        [InlineData(true, false, AiMode.Normal, AiMode.Off)]
        [InlineData(false, true, AiMode.Normal, AiMode.FullAutoBattle)]
        [InlineData(false, true, AiMode.OffForTesting, AiMode.OffForTesting)]
        [InlineData(false, false, AiMode.OffForTesting, AiMode.OffForTesting)]
        public void AiModeFollowsDebugSwitchThenQuickBattleThenTeam(bool disableBattleAI, bool isQuickBattle, AiMode teamMode, AiMode expected)
        {
            // The settings object comes from the same container the factory uses, so setting it
            // before Create takes effect.
            _container.Resolve<IClientSettings>().Debug.DisableBattleAI = disableBattleAI;
            _isQuickBattle = isQuickBattle;
            _attackerAiMode = teamMode;

            Assert.Equal(expected, Create().BattleTeams[0].AiMode);
        }

        [Fact]
        public void TroopWithoutPlacementStandsAtOriginAndTheErrorIsLogged()
        {
            // Keeps only troop 101's placement, so troop 102 has none.
            _attackerPlacements = _attackerPlacements.Take(1).ToArray();
            var log = new StringWriter();
            var error = Console.Error;
            // The error is expected on Console.Error. It is captured here and restored in finally
            // so that later output is not redirected.
            Console.SetError(log);
            try
            {
                Assert.Equal(Vector2Int.zero, Create().BattleTroops[1].Position);
            }
            finally
            {
                Console.SetError(error);
            }

            // The message is expected to name the failing troop, list the remaining placements and
            // list each spawn point with its index, position and type.
            Assert.Contains("Failed on troop with id:102", log.ToString());
            Assert.Contains("troopId:101. spawnPointId:1", log.ToString());
            Assert.Contains("index:1. position:(3, 2) (Battle)", log.ToString());
        }

        [Fact]
        public void ClaimablesKeepTheirDefaultOwnerOutsideASiege()
        {
            // With a field map the tower keeps the default claim of -1 instead of going to the
            // defender.
            _mapType = MapType.Field;

            Assert.Equal(-1, Create().MapEntityStates[0].GetComponentData<BattleClaimableComponentOverridableData>().ClaimedTeamId);
        }

        [Fact]
        public void QueueIsEmptyWithoutTroops()
        {
            // With no troops at all the queue stays empty and CurrentTroopId falls back to -1.
            _attackerTroops = _defenderTroops = new TroopState[0];
            _attackerPlacements = new BattleTroopPlacementDefinition[0];
            var battle = Create();

            Assert.Empty(battle.Queue);
            Assert.Equal(-1, battle.CurrentTroopId);
        }
    }
}
