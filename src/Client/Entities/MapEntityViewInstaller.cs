/*
 * Unity scene installer that picks the map entity manifest and view manager for the current mode
 * and binds a factory that builds entity views. InstallBindings chooses the context type, from the
 * serialized field or, in the level editor, from PlayerPrefs. It creates a "Map Entities" root
 * object, selects the matching manifest and binds a view manager only in real play, meaning
 * neither level editor nor main menu. It then binds a factory that calls CreateAndInstallEntity
 * for IMapEntityViewManager consumers. CreateAndInstallEntity reads the _container and _manifest
 * fields set in InstallBindings, so the factory only works after InstallBindings has run.
 */
using System;
using Fennelia.Cartography;
using SongsOfConquest.Client.Adventure;
using SongsOfConquest.Client.Battle;
using SongsOfConquest.Client.Entities.Adventure;
using SongsOfConquest.Client.Entities.Battle;
using SongsOfConquest.Client.Gamestate;
using SongsOfConquest.Client.Gamestate.Facade;
using SongsOfConquest.Common.Entities;
using SongsOfConquest.Common.Gamestate.Facade;
using Unity.Mathematics;
using UnityEngine;
using UnityEngine.Serialization;
using Zenject;

namespace SongsOfConquest.Client.Entities
{
    public class MapEntityViewInstaller : MonoInstaller<MapEntityViewInstaller>
    {
        /// <summary>
        /// Sets the mode outside the level editor; when _isLevelEditor is set, the value stored in
        /// PlayerPrefs takes its place.
        /// </summary>
        [SerializeField]
        private ContextIdentifier _installType = ContextIdentifier.Adventure;
        /// <summary>
        /// FormerlySerializedAs keeps scene values that were saved under the earlier field name.
        /// </summary>
        [FormerlySerializedAs("_isEditor"), SerializeField]
        private bool _isLevelEditor;
        [SerializeField]
        private bool _isMainMenu;
        [SerializeField]
        private MapEntityManifest _adventureManifest;
        [SerializeField]
        private MapEntityManifest _battleManifest;

        [Inject]
        private ICartographyConverter _converter;
        [Inject]
        private ILog _log;

        private GameObject _container;
        private IMapEntityManifest _manifest;

        public override void InstallBindings()
        {
            // get context type
            ContextIdentifier type = _installType;
            // The stored int is cast straight to ContextIdentifier, with Adventure as the default
            // when the key is absent. A stored value that is neither Adventure nor Battle reaches
            // the default branch of the switch and throws.
            if (_isLevelEditor)
                type = (ContextIdentifier)PlayerPrefs.GetInt("LevelEditor_ContextIdentifier", (int) ContextIdentifier.Adventure);

            // create container for map entities
            _container = Container.CreateEmptyGameObject("Map Entities");

            // get manifest and bind type based on context
            switch (type)
            {
                case ContextIdentifier.Adventure:
                    _manifest = _adventureManifest;
                    // In the level editor or main menu the manifest is still chosen and the
                    // factory still bound, but this installer binds no view manager.
                    if (!_isLevelEditor && !_isMainMenu)
                    {
                        Container.BindInterfacesTo<AdventureMapEntityViewManager>().AsSingle().NonLazy();
                        Container.BindInterfacesTo<AdventureSelectionSoundManager>().AsSingle().NonLazy();
                    }
                    break;
                case ContextIdentifier.Battle:
                    _manifest = _battleManifest;
                    if (!_isLevelEditor && !_isMainMenu)
                    {
                        Container.BindInterfacesTo<BattleMapEntityViewManager>().AsSingle().NonLazy();
                    }
                    break;
                default:
                    throw new NotImplementedException($"Map Entity View Installer does not yet have an implementation for {type}");
            }
            // A manifest field left empty for the chosen mode stops installation here instead of
            // failing later inside the factory.
            if (_manifest == null)
                throw new NullReferenceException($"Could not find {type} manifest. Are you sure its set?");

            
            // The factory takes an entity id, a blueprint id and a grid point, and this binding is
            // used only when injected into an IMapEntityViewManager.
            Container.BindFactoryCustomInterface<int, ushort, Vector2Int, IMapEntityView, MapEntityViewFactory, IMapEntityViewFactory>()
                .FromMethod(CreateAndInstallEntity)
                .WhenInjectedInto<IMapEntityViewManager>();
            Container.BindInterfacesTo<MapEntityViewFactory>().AsSingle();
        }

        /// <summary>
        /// Builds the view for one entity. A visible blueprint that has a ViewComponent gets a
        /// category container object plus an instantiated view prefab. Any other blueprint gets an
        /// empty object with a warning. Both paths return a MapEntityViewBehavior.
        /// </summary>
        IMapEntityView CreateAndInstallEntity(DiContainer container, int entityId, ushort blueprintId, Vector2Int point)
        {
            // get blueprint
            IMapEntityBlueprint blueprint = _manifest.GetBlueprint(blueprintId);
            // The editor prefab variant is used only in the level editor outside the main menu.
            // With both flags set, the game variant is used.
            ViewComponent.ViewType viewType = (_isLevelEditor && !_isMainMenu) ? ViewComponent.ViewType.Editor : ViewComponent.ViewType.Game;

            // determine pos offset (adding by -0.5f will position on center of cell)
            float3 offset = blueprint.Category == MapEntityCategory.UI ? float3.zero : new float3(-0.5f, 0.01f, -0.5f);

            Vector3 position = _converter.PointToWorld(new int2(point.x, point.y), -1 ) + offset;

            // Visibility works out as follows: level editor only shows every entity, main menu
            // uses the blueprint flag even when the editor flag is also set, and normal play uses
            // the blueprint flag.
            bool isVisible = _isLevelEditor || blueprint.IsVisibleInGame;
            if (_isMainMenu)
                isVisible = blueprint.IsVisibleInGame;

            // only create view if visible and has view component
            if (isVisible && blueprint.HasComponentBlueprint<ViewComponent>())
            {
                // get entity category container prefab
                GameObject containerPrefab = _manifest.GetContainerPrefab(blueprint.Category);

                // create entity container game object
                GameObject container_go;
                // A category without a container prefab gets a plain GameObject placed at the same
                // world position under the Map Entities root.
                if (containerPrefab != null)
                {
                    container_go = Instantiate(containerPrefab, position, Quaternion.identity, _container.transform);
                }
                else
                {
                    container_go = new GameObject();
                    container_go.transform.SetParent(_container.transform);
                    container_go.transform.position = position;
                    container_go.transform.localRotation = Quaternion.identity;
                }
                // Scale is reset on both paths so the parent hierarchy does not scale the
                // container.
                container_go.transform.localScale = Vector3.one;

                // create prefab of view component
                var view_go = Instantiate(blueprint.GetComponentBlueprint<ViewComponent>().GetPrefab(viewType), position, Quaternion.identity, container_go.transform);

                // ensure scaling is regular since inherited from the game objects above
                view_go.transform.localScale = Vector3.one;

                //Set up view differently depending on type
                SetupGameObject(container_go, blueprint, entityId);

                // add monobehaviour to manage the view
                var viewBehaviour = container_go.AddComponent<MapEntityViewBehavior>();
                // Each view gets its own fog reporter, assigned before injection so the components
                // injected below receive the same reporter.
                var fogReporter = new MapEntityFogReporter();
                viewBehaviour.FogReporter = fogReporter;

                // inject it
                if (_isLevelEditor || _isMainMenu)
                {
                    // Nothing is injected in the level editor or main menu, and the entity is
                    // reported visible at once.
                    fogReporter.ReportFogStatus(Client.Adventure.FogAffectableStatus.Visible);
                }
                else
                {
                    // The entity is looked up by entityId in the adventure facade when one is
                    // bound, and in the battle facade otherwise.
                    var adventure = container.TryResolve<IClientAdventureFacade>();
                    // A subcontainer per entity keeps the IMapEntity, fog reporter and
                    // IMapEntityView bindings local to this one view.
                    var subContainer = container.CreateSubContainer();
                    if (adventure != null)
                    {
                        subContainer.Bind<Common.Entities.IMapEntity>().FromInstance(adventure.MapEntities.Get(entityId)).AsSingle();
                    }
                    else
                    {
                        subContainer.Bind<Common.Entities.IMapEntity>().FromInstance(container.TryResolve<Client.Battle.IClientBattleFacade>().MapEntities.Get(entityId)).AsSingle();
                    }
                    
                    subContainer.Bind<MapEntityFogReporter>().FromInstance(fogReporter);
                    subContainer.Bind<IMapEntityView>().FromInstance(viewBehaviour);

                    // Zenject injects every MonoBehaviour on container_go and its children,
                    // including the view prefab instance, using this subcontainer.
                    subContainer.InjectGameObject(container_go);
                }

                return viewBehaviour;
            }
            else
            {
                // This path is taken for hidden blueprints or those without a ViewComponent. No
                // fog reporter is assigned and nothing is injected.
                _log.Warning($"An empty GameObject was created for {blueprint.NameKey}");

                // create empty game object
                var go = new GameObject();
                go.transform.SetParent(_container.transform);
                go.transform.localScale = Vector3.one;
                // Because the object is already parented to the Map Entities root, the position is
                // applied relative to that root.
                go.transform.localPosition = position;
                go.transform.localRotation = Quaternion.identity;

                SetupGameObject(go, blueprint, entityId);

                // add monobehaviour to manage the view
                return go.AddComponent<MapEntityViewBehavior>();
            }
        }

        /// <summary>
        /// Only Pickup entities get extra setup, on both the view path and the empty-object path.
        /// </summary>
        private void SetupGameObject(GameObject go, IMapEntityBlueprint blueprint, int entityId)
        {
            if(blueprint.Category == MapEntityCategory.Pickup)
            {
                SetupPickup(go);
            }
        }

        /// <summary>
        /// Draws one red and one green value in [0, 1] per call and applies them to every child
        /// SpriteRenderer whose shared material name contains "Pickup", keeping blue at 1 and each
        /// renderer's alpha. For example, draws of 0.2 and 0.7 give the color (0.2, 0.7, 1, a). An
        /// object with no sprite renderers is left unchanged.
        /// </summary>
        private void SetupPickup(GameObject go)
        {
            var renderArray = go.GetComponentsInChildren<SpriteRenderer>();

            var randomR = UnityEngine.Random.Range(0f, 1f);
            var randomG = UnityEngine.Random.Range(0f, 1f);

            for (var i = 0; i < renderArray.Length; i++)
            {
                var childRender = renderArray[i];

                if(childRender.sharedMaterial.name.Contains("Pickup"))
                {
                    childRender.color = new UnityEngine.Color(randomR, randomG, 1, childRender.color.a);
                }
            }
        }
    }
}
