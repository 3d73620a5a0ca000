/*
 * Tests MapEntityViewInstaller by driving it the way the engine would. The test class is also the
 * ILog, so warnings are collected in a list it can check. The constructor builds a scene container
 * and a manifest with a Building container prefab and three blueprints: a visible house, a visible
 * pickup and a hidden "secret". It also adds three adventure entities. Install sets the
 * installer's private serialized fields by reflection, injects it, runs InstallBindings, resolves
 * roots and returns the root transform of the created views. EditorViews stands in for the view
 * manager that level-editor and main-menu scenes provide.
 */
using Fennelia.Cartography;
using SongsOfConquest.Client.Adventure;
using SongsOfConquest.Client.Battle;
using SongsOfConquest.Client.Entities;
using SongsOfConquest.Common.Entities;
using SongsOfConquest.Common.Gamestate.Global;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;
using Zenject;

namespace SongsOfConquest.Tests
{
    public class MapEntityViewInstallerTests : ILog
    {
        private readonly List<string> _warnings = new List<string>();
        private readonly AdventureState _adventureState = new AdventureState();
        private readonly MapEntityManifest _manifest = new MapEntityManifest();
        private readonly DiContainer _scene;
        private MapEntityManifest _adventureManifest;
        private MapEntityManifest _battleManifest;

        public MapEntityViewInstallerTests()
        {
            _scene = TestWorld.CreateRootContainer().CreateSubContainer();
            // Routes warnings from installed code to ILog.Warning below.
            _scene.Bind<ILog>().FromInstance(this);
            _scene.Bind<ICartographyConverter>().To<CartographyConverter>().AsSingle();
            var container = new GameObject("House Container");
            // Every clone of this Building container carries a probe, so the tests can see what
            // was injected into a house view.
            container.AddComponent<InjectionProbe>();
            _manifest.ContainerPrefabs.Add(new MapEntityManifest.ContainerPrefab { Category = MapEntityCategory.Building, Prefab = container });
            _manifest.Blueprints.Add(new MapEntityBlueprint { Id = 1, Category = MapEntityCategory.Building, IsVisibleInGame = true, Components = { View("House") } });
            _manifest.Blueprints.Add(new MapEntityBlueprint { Id = 2, Category = MapEntityCategory.Pickup, IsVisibleInGame = true, Components = { View("Gold") } });
            _manifest.Blueprints.Add(new MapEntityBlueprint { Id = 3, Category = MapEntityCategory.Building, NameKey = "secret", Components = { View("Secret") } });
            _adventureState.MapEntities.Add(new MapEntityState { Id = 10, BlueprintId = 1, Position = new Vector2Int(4, 6) });
            _adventureState.MapEntities.Add(new MapEntityState { Id = 11, BlueprintId = 2, Position = new Vector2Int(1, 2) });
            _adventureState.MapEntities.Add(new MapEntityState { Id = 12, BlueprintId = 3 });
            // Both manifests point to the same manifest by default; individual tests replace
            // _adventureManifest.
            _adventureManifest = _battleManifest = _manifest;
            // Bound in advance so the editor and main-menu tests can resolve it after Install.
            _scene.Bind<EditorViews>().AsSingle();
        }

        void ILog.Warning(string message)
        {
            _warnings.Add(message);
        }

        private static ViewComponent View(string name)
        {
            // The game prefab has a black sprite child at alpha 0.5. The adventure test expects
            // the pickup's sprite to end up with blue 1 while keeping alpha 0.5.
            var game = new GameObject(name);
            var sprite = new GameObject("Sprite").AddComponent<SpriteRenderer>();
            sprite.sharedMaterial = new Material { name = "Pickup Sprite" };
            sprite.color = new UnityEngine.Color(0, 0, 0, 0.5f);
            sprite.transform.SetParent(game.transform);
            return new ViewComponent { GamePrefab = game, EditorPrefab = new GameObject(name + " Editor") };
        }

        /// <summary>
        /// Sets the serialized fields, injects and installs, as the engine does.
        /// </summary>
        private Transform Install(ContextIdentifier installType, bool isLevelEditor = false, bool isMainMenu = false)
        {
            var installer = new GameObject("Installer").AddComponent<MapEntityViewInstaller>();
            // Looks fields up by name, so renaming one in MapEntityViewInstaller makes the
            // dictionary lookup throw KeyNotFoundException.
            var fields = typeof(MapEntityViewInstaller).GetFields(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).ToDictionary(x => x.Name);
            fields["_installType"].SetValue(installer, installType);
            fields["_isLevelEditor"].SetValue(installer, isLevelEditor);
            fields["_isMainMenu"].SetValue(installer, isMainMenu);
            fields["_adventureManifest"].SetValue(installer, _adventureManifest);
            fields["_battleManifest"].SetValue(installer, _battleManifest);
            // Inject must run before InstallBindings, because that is what fills the installer's
            // Container property.
            _scene.Inject(installer);
            installer.InstallBindings();
            _scene.ResolveRoots();
            // The root object is read back from the installer's private _container field once
            // installation is done.
            return ((GameObject)fields["_container"].GetValue(installer)).transform;
        }

        [Fact]
        public void AdventureViewManagerCreatesAViewForEveryEntity()
        {
            // The adventure client context is installed on the same scene container before the
            // view installer.
            AdventureClientInstaller.Install(_scene, _adventureState, false, _manifest);

            var root = Install(ContextIdentifier.Adventure);

            Assert.Equal("Map Entities", root.gameObject.name);
            // Only the Building entity gets a clone of its category's container prefab. The pickup
            // and the secret get plain empty GameObjects, which carry the default name.
            Assert.Equal(new[] { "House Container(Clone)", "New Game Object", "New Game Object" }, root.Children.Select(x => x.gameObject.name));
            var house = root.Children[0];
            // Worked example: entity position (4, 6) is expected at world (3.5, 0.01, 5.5), half a
            // unit lower on x and z, raised by 0.01.
            Assert.Equal(new Vector3(3.5f, 0.01f, 5.5f), house.position);
            Assert.Equal("House(Clone)", house.Children.Single().gameObject.name);
            Assert.Equal(Vector3.one, house.Children[0].localScale);
            var view = house.GetComponentsInChildren<MapEntityViewBehavior>().Single();
            var probe = house.GetComponentsInChildren<InjectionProbe>().Single();
            Assert.Same(_adventureState.MapEntities[0], probe.Entity);
            Assert.Same(view, probe.View);
            Assert.Same(view.FogReporter, probe.FogReporter);
            // In the adventure, a view's fog status is expected to start as Hidden.
            Assert.Equal(FogAffectableStatus.Hidden, view.FogReporter.Status);

            var pickup = root.Children[1].GetComponentsInChildren<SpriteRenderer>().Single();
            Assert.Equal((1f, 0.5f), (pickup.color.b, pickup.color.a));
            // Blueprint 3 is not visible in game, so only an empty object is made for it and a
            // single warning names its NameKey.
            Assert.Equal(new[] { "An empty GameObject was created for secret" }, _warnings);
        }

        [Fact]
        public void BattleViewManagerCreatesViewsForTheBattleEntities()
        {
            BattleClientInstaller.Install(_scene, _adventureState, TestWorld.CreateBattleManifest());
            // The entity is added to the battle after the client install but before the view
            // install.
            _adventureState.Battles[0].MapEntityStates.Add(new MapEntityState { Id = 20, BlueprintId = 1, Position = new Vector2Int(2, 2) });

            var root = Install(ContextIdentifier.Battle);

            Assert.Same(_adventureState.Battles[0].MapEntityStates[0], root.Children.Single().GetComponentsInChildren<InjectionProbe>().Single().Entity);
        }

        [Fact]
        public void LevelEditorShowsEveryEntityVisibleWithItsEditorPrefab()
        {
            // The context saved in PlayerPrefs at install time is set to Battle, and the adventure
            // manifest is emptied. The secret's editor prefab below can then only come from the
            // battle manifest, so the stored context must decide which manifest the installer
            // uses.
            PlayerPrefs.SetInt("LevelEditor_ContextIdentifier", (int)ContextIdentifier.Battle);
            _adventureManifest = new MapEntityManifest();
            var root = Install(ContextIdentifier.Adventure, isLevelEditor: true);
            PlayerPrefs.SetInt("LevelEditor_ContextIdentifier", (int)ContextIdentifier.Adventure);
            // Nothing is created at install time in the level editor; views appear only when
            // EditorViews asks the factory.
            Assert.Empty(root.Children);

            var views = _scene.Resolve<EditorViews>().Create(_adventureState);

            // In the level editor even the hidden secret gets a view, built from its editor
            // prefab.
            Assert.Equal("Secret Editor(Clone)", root.Children[2].Children.Single().gameObject.name);
            Assert.All(views, x => Assert.Equal(FogAffectableStatus.Visible, ((MapEntityViewBehavior)x).FogReporter.Status));
        }

        [Fact]
        public void MainMenuShowsOnlyInGameVisibleEntitiesWithTheirGamePrefab()
        {
            var root = Install(ContextIdentifier.Adventure, isMainMenu: true);

            _scene.Resolve<EditorViews>().Create(_adventureState);

            // The hidden secret is skipped here, and the house and gold use their game prefabs.
            Assert.Equal(new[] { "House(Clone)", "Gold(Clone)" }, root.Children.SelectMany(x => x.Children).Select(x => x.gameObject.name));
        }

        [Fact]
        public void InstallFailsWithoutManifestOrForAnUnknownContext()
        {
            // The AI context is expected to throw NotImplementedException, and a null adventure
            // manifest a NullReferenceException.
            Assert.Throws<NotImplementedException>(() => Install(ContextIdentifier.AI));
            _adventureManifest = null;
            Assert.Throws<NullReferenceException>(() => Install(ContextIdentifier.Adventure));
        }

        /// <summary>
        /// Its fields are filled by injection on each container clone, recording the entity, fog
        /// reporter and view that the view's context provides.
        /// </summary>
        public class InjectionProbe : MonoBehaviour
        {
            [Inject]
            public IMapEntity Entity;
            [Inject]
            public MapEntityFogReporter FogReporter;
            [Inject]
            public IMapEntityView View;
        }

        /// <summary>
        /// A view manager of the kind the level editor and main menu bring along.
        /// </summary>
        public class EditorViews : IMapEntityViewManager
        {
            private readonly IMapEntityViewFactory _factory;

            public EditorViews(IMapEntityViewFactory factory)
            {
                _factory = factory;
            }

            /// <summary>
            /// Asks the factory for one view per entity, in the state's order, including entities
            /// whose blueprint is hidden.
            /// </summary>
            public IMapEntityView[] Create(AdventureState state)
            {
                return state.MapEntities.Select(x => _factory.Create(x.Id, x.BlueprintId, x.Position)).ToArray();
            }
        }
    }
}
