/*
 * Fills an adventure context with the services shared across binding locations, using the given
 * location for the parts that depend on it. It binds the caller's state and cartography under
 * ContextIdentifier.Adventure, then the map provider, map manager and map caches, and a pathfinder
 * configured here. After that come the inventory and marketplace services, the optional manifest,
 * map entities, building requirements and objectives. It ends with the battle finalizer, turn
 * manager, session timer, game criteria, stamp applier and AI difficulty settings. The client
 * adventure installer calls it inside its child context after binding the client facades.
 */
using Fennelia.Cartography;
using Fennelia.Networking;
using Fennelia.Pathfinding;
using Fennelia.Utilities.Criteria;
using SongsOfConquest.Client.Adventure;
using SongsOfConquest.Common.Ai;
using SongsOfConquest.Common.Battle;
using SongsOfConquest.Common.Entities;
using SongsOfConquest.Common.Entities.Adventure;
using SongsOfConquest.Common.Gamestate;
using SongsOfConquest.Common.Gamestate.Global;
using SongsOfConquest.Common.Lobby;
using SongsOfConquest.Common.Map;
using SongsOfConquest.Common.Map.Cache;
using SongsOfConquest.Common.Objectives;
using SongsOfConquest.Common.Spells;
using SongsOfConquest.Utilities;
using Unity.Mathematics;
using Zenject;

namespace SongsOfConquest.Common.Adventure
{
    public class AdventureCommonInstaller
    {
        public static void InstallContext(DiContainer subContainer, IAdventureState adventureState, bool includeEditorAssemblies, IMapEntityManifest mapEntityManifest, BindingLocation bindingLocation)
        {
            // The context uses the caller's state object rather than creating its own, and exposes
            // it only through its interfaces.
            subContainer.BindInterfacesTo<AdventureState>().FromInstance(adventureState).AsSingle();

            CartographyContextInstaller.Install(subContainer, bindingLocation, ContextIdentifier.Adventure, 16);

            subContainer.BindInterfacesTo<AdventureMapProvider>().AsSingle();
            subContainer.BindInterfacesTo<MapManager>().AsSingle();
            Installer<AdventureMapCacheInstaller>.Install(subContainer);

            // The pathfinder caches results, uses a square heuristic scaled by 0.5 and accepts
            // grids up to 256 by 256 cells.
            var pathfinderSettings = new Pathfinder.Settings
            {
                maxDimensions = new int2(256, 256),
                traversableElevation = 1,
                useCache = true,
                useSquareHeuristic = true,
                squareHeuristicDistanceMultiplier = .5f
            };

            // WhenInjectedInto limits the neighbor set and the settings to Pathfinder, so other
            // types in the context cannot resolve them. SquareDiagonal is passed as the neighbor
            // array.
            subContainer.Bind<Neighbor[]>().FromInstance(Neighbor.SquareDiagonal).AsSingle().WhenInjectedInto<Pathfinder>();
            subContainer.Bind<Pathfinder.Settings>().FromInstance(pathfinderSettings).AsSingle().WhenInjectedInto<Pathfinder>();
            subContainer.BindInterfacesTo<Pathfinder>().AsSingle();

            // services
            subContainer.Bind<IArtifactInventory>().To<ArtifactInventory>().AsSingle();
            subContainer.Bind<IMarketplaceSystem>().To<MarketplaceSystem>().AsSingle();

            // A null manifest leaves IMapEntityManifest unbound here.
            if (mapEntityManifest != null)
                subContainer.Bind<IMapEntityManifest>().FromInstance(mapEntityManifest).AsSingle();

            // Map entity bindings receive the same binding location as the rest of the context.
            Installer<BindingLocation, MapEntityInstaller>.Install(subContainer, bindingLocation);

            BuildingRequirementValidator.InstallBindings(subContainer, adventureState);
            ObjectiveInstaller.InstallBindings(subContainer);

            subContainer.BindInterfacesTo<BattleFinalizer>().AsSingle();

            subContainer.BindInterfacesAndSelfTo<AdventureTurnManager>().AsSingle();
            // GameSessionTimeRetriever is NonLazy, so it is built when the context starts even if
            // nothing injects it.
            subContainer.BindInterfacesTo<GameSessionTimeRetriever>().AsSingle().NonLazy();
            GameCriteriaInstaller.Install(subContainer);
            subContainer.BindInterfacesTo<AdventureStampApplier>().AsSingle();

            subContainer.Bind<IAiAdventureDifficultySettings>().To<AiAdventureDifficultySettings>().AsSingle();
        }
    }
}
