// The host's part, as the engine and the networking framework do it: start the server of a match,
// create a battle, then start a client and let it build the map entity views.
using Fennelia.Cartography;
using Fennelia.Networking;
using SongsOfConquest.Client.Adventure;
using SongsOfConquest.Client.Battle;
using SongsOfConquest.Client.Entities;
using SongsOfConquest.Common;
using SongsOfConquest.Common.Ai.Battle;
using SongsOfConquest.Common.Bacterias;
using SongsOfConquest.Common.Battle;
using SongsOfConquest.Common.Battle.States;
using SongsOfConquest.Common.Entities;
using SongsOfConquest.Common.Entities.Battle;
using SongsOfConquest.Common.Game;
using SongsOfConquest.Common.Gamestate;
using SongsOfConquest.Common.Gamestate.Commander;
using SongsOfConquest.Common.Gamestate.Global;
using SongsOfConquest.Common.Map;
using SongsOfConquest.Server;
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Zenject;

namespace SongsOfConquest.Examples
{
    /// <summary>
    /// Server and client are sibling sub-containers of one root, so each can resolve the root's
    /// bindings but neither sees the other's; the two manifests are the only objects given to both.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            var root = new DiContainer();
            // Bindings made here on the root are visible to both sub-containers created below,
            // since a Zenject sub-container falls back to its parent.
            StartInstaller.Install(root);
            var adventureManifest = new MapEntityManifest();
            // Blueprint ids 1 to 3 match the BlueprintId values of the three adventure map entity
            // states built for the client below; ids 1 and 2 set IsVisibleInGame and carry a
            // ViewComponent with a prefab, while id 3 sets neither.
            adventureManifest.Blueprints.Add(new MapEntityBlueprint { Id = 1, NameKey = "mill", IsVisibleInGame = true, Components = { new ViewComponent { GamePrefab = new GameObject("Mill") } } });
            adventureManifest.Blueprints.Add(new MapEntityBlueprint { Id = 2, NameKey = "chest", Category = MapEntityCategory.Pickup, IsVisibleInGame = true, Components = { new ViewComponent { GamePrefab = new GameObject("Chest") } } });
            adventureManifest.Blueprints.Add(new MapEntityBlueprint { Id = 3, NameKey = "trigger" });
            var battleManifest = new MapEntityManifest();
            // One battle blueprint per BattleMapEntities value, with the enum value as its ushort
            // id, so every BattleMapEntities value the battle map uses below is a blueprint id
            // present in this manifest.
            foreach (BattleMapEntities id in Enum.GetValues(typeof(BattleMapEntities)))
            {
                battleManifest.Blueprints.Add(new MapEntityBlueprint { Id = (ushort)id, Components = { new BattleClaimableComponent() } });
            }

            // The server framework calls the match's installer on the server container.
            var server = root.CreateSubContainer();
            // The three AI settings objects are of the types AiInstaller.Install binds as
            // instances.
            IServerContextInstaller serverInstaller = new ServerInstaller(adventureManifest, battleManifest,
                new AiBattleActionsProvider.Settings(), new AiLongTermBattleOptionProvider.Settings(), new BattleAiDefines());
            // Install must come first: ResolveRoots then creates the container's non-lazy
            // bindings.
            serverInstaller.Install(server, false);
            server.ResolveRoots();
            PrintBattle(CreateBattle(server));

            // The engine loads the client scene: its contexts, the scene's converter, then the view installer.
            var client = root.CreateSubContainer();
            // Entity ids 1 to 3 point at blueprint ids 1 to 3 of the adventure manifest, so entity
            // 3 refers to the blueprint without a ViewComponent.
            var adventureState = new AdventureState();
            adventureState.MapEntities.Add(new MapEntityState { Id = 1, BlueprintId = 1, Position = new Vector2Int(3, 4) });
            adventureState.MapEntities.Add(new MapEntityState { Id = 2, BlueprintId = 2, Position = new Vector2Int(5, 1) });
            adventureState.MapEntities.Add(new MapEntityState { Id = 3, BlueprintId = 3, Position = new Vector2Int(0, 7) });
            AdventureClientInstaller.Install(client, adventureState, false, adventureManifest);
            BattleClientInstaller.Install(client, adventureState, battleManifest);
            client.Bind<ICartographyConverter>().To<CartographyConverter>().AsSingle();
            // The installer is created as a component on a new GameObject rather than by the
            // container, so its fields and injected members are filled by hand below.
            var viewInstaller = new GameObject("Map Entity Views").AddComponent<MapEntityViewInstaller>();
            // Private instance fields of MapEntityViewInstaller keyed by name; renaming
            // _adventureManifest, _battleManifest or _container there makes the lookups below
            // throw KeyNotFoundException.
            var fields = typeof(MapEntityViewInstaller).GetFields(BindingFlags.NonPublic | BindingFlags.Instance).ToDictionary(x => x.Name);
            fields["_adventureManifest"].SetValue(viewInstaller, adventureManifest);
            fields["_battleManifest"].SetValue(viewInstaller, battleManifest);
            // Fills the installer's injected members from the client container; this has to come
            // before InstallBindings so the installer binds with them in place.
            client.Inject(viewInstaller);
            viewInstaller.InstallBindings();
            // The shown view managers create every view from their constructors, so no view exists
            // until they are constructed; the tree is therefore printed only after this call.
            client.ResolveRoots();
            // The cast throws InvalidCastException if _container holds another type, and a null
            // field fails on .transform.
            PrintTree(((GameObject)fields["_container"].GetValue(viewInstaller)).transform, "");
        }

        /// <summary>
        /// Builds a siege battle of attacking team 1 against defending team 2 through the server's
        /// IBattleStateFactory; the cast throws InvalidCastException if the factory returns another
        /// IBattleState type.
        /// </summary>
        private static BattleState CreateBattle(DiContainer server)
        {
            var serializer = server.Resolve<IObjectSerializer>();
            // Serializes one EntitySpawnPointsEntry per column, each at (column, 0): Cluster(0, 2)
            // gives entries at (0, 0) and (2, 0), and Cluster(4) one at (4, 0).
            string Cluster(params int[] columns) => serializer.Serialize(columns.Select(x => new EntitySpawnPointsEntry { Point = new Vector2Int(x, 0) }).ToArray());
            var map = new MapFormat { Metadata = { Name = "Castle gate", Type = MapType.Siege } };
            // The third argument is a BattleMapEntities value used as a blueprint id; the attacker
            // cluster has two spawn entries for the two attacker placements, the defender cluster
            // one for the single defender placement.
            map.Contents.MapEntities.Add(new MapEntityFormat(1, 2, (int)BattleMapEntities.AttackerTroopCluster, "attackers", Cluster(0, 2)));
            map.Contents.MapEntities.Add(new MapEntityFormat(1, 9, (int)BattleMapEntities.DefenderTroopCluster, "defenders", Cluster(4)));
            map.Contents.MapEntities.Add(new MapEntityFormat(8, 8, (int)BattleMapEntities.MapCameraMarker, "camera", null));
            map.Contents.MapEntities.Add(new MapEntityFormat(5, 9, (int)BattleMapEntities.SurrogateCastle, "gate", null));
            // One surrogate holding a single bacteria reference, passed as the defending side's
            // map entities; the attackers pass an empty array.
            var wall = new MapEntitySurrogateDefinition { Bacterias = { new BacteriaReference(90, 3) } };
            // Attackers sum Size × Health to 20 × 5 + 4 × 25 = 200 under a level-2 commander,
            // defenders to 30 × 6 = 180, so ThreatLevelUtility.GetThreatLevel with the attacker as
            // own side gives 180 / (200 × 1.2) = 0.75 while the defender's Level is 0.
            // InitiativeSort with attacking team 1 orders the troops 12, 21, 11: 6 before 4, and
            // on the tie at 6 the attacker's troop first. Troop OwnerId equals the team id, which
            // that tie rule compares.
            return (BattleState)server.Resolve<IBattleStateFactory>().Create(1,
                new TeamState(1, new UnityEngine.Color[0], default, 0, "Attackers"), new CommanderState { Id = 10, OwnerId = 1, Level = 2 },
                new ITroopState[] { new TroopState { Id = 11, OwnerId = 1, Size = 20, Health = 5, Initiative = 4 }, new TroopState { Id = 12, OwnerId = 1, Size = 4, Health = 25, Initiative = 6 } },
                new IArtifactState[0], new IResearchState[0],
                new[] { new BattleTroopPlacementDefinition { TroopId = 11, SpawnpointId = 1 }, new BattleTroopPlacementDefinition { TroopId = 12, SpawnpointId = 0 } },
                new MapEntitySurrogateDefinition[0], new PostBattleAction[0],
                new TeamState(2, new UnityEngine.Color[0], default, 1, "Defenders"), new CommanderState { Id = 20, OwnerId = 2, Position = new Vector2Int(6, 6) },
                new ITroopState[] { new TroopState { Id = 21, OwnerId = 2, Size = 30, Health = 6, Initiative = 6 } },
                new IArtifactState[0], new IResearchState[0], new[] { new BattleTroopPlacementDefinition { TroopId = 21, SpawnpointId = 0 } }, new[] { wall },
                false, false, GameMode.Adventure, BattleMode.Manual, map);
        }

        private static void PrintBattle(BattleState battle)
        {
            Console.WriteLine($"Battle {battle.Id} on {battle.Map.Metadata.Name} at {battle.Location}");
            foreach (var team in battle.BattleTeams)
            {
                Console.WriteLine($"  team {team.Id} {team.Name}, AI {team.AiMode}");
            }
            foreach (var troop in battle.BattleTroops)
            {
                Console.WriteLine($"  troop {troop.Id} of commander {troop.CommanderId} (team {troop.OwnerId}) at {troop.Position}, initiative {troop.Initiative}");
            }
            Console.WriteLine($"  queue: {string.Join(", ", battle.Queue.Select(x => x.Id))}; current troop {battle.CurrentTroopId}");
            foreach (var entity in battle.MapEntityStates)
            {
                // The ?. prints an empty claim for an entity without
                // BattleClaimableComponentOverridableData instead of throwing.
                Console.WriteLine($"  map entity {entity.Id} (blueprint {entity.BlueprintId}) claimed by team {entity.GetComponentData<BattleClaimableComponentOverridableData>()?.ClaimedTeamId}, {entity.Bacterias.Count} bacteria");
            }
            // F2 rounds to two decimals, so 0.75 prints as 0.75 and 4/3 as 1.33.
            Console.WriteLine($"  threat level {battle.ThreatLevel:F2}, defender threat level {battle.DefenderThreatLevel:F2}");
        }

        private static void PrintTree(Transform transform, string indent)
        {
            // GetComponentsInChildren also returns descendants' components, so the filter keeps
            // only those on this object and drops its Transform, whose position the line prints
            // instead.
            var components = transform.GetComponentsInChildren<Component>().Where(x => x.gameObject == transform.gameObject && x != transform);
            Console.WriteLine($"{indent}{transform.gameObject.name} at {transform.position} [{string.Join(", ", components.Select(x => x.GetType().Name))}]");
            foreach (var child in transform.Children)
            {
                PrintTree(child, indent + "  ");
            }
        }
    }
}
