/*
 * Builds a child DI context for the adventure map on the client and copies chosen services from it
 * into the outer container. Install asks IContextManager for a named context and fills it through
 * InstallContext, which binds the client facades first and then the shared adventure bindings with
 * BindingLocation.Client. The local BindFromContext helper then takes instances out of that
 * context and binds the same objects in the outer container, some without an id and some under
 * ContextIdentifier.Adventure. Client-only services such as selection, HUD signals, statistics,
 * triggers, stats and achievements are bound straight in the outer container, and those marked
 * NonLazy are built when that container starts.
 */
using Fennelia.Cartography;
using Fennelia.Networking;
using Fennelia.Networking.Containment;
using Fennelia.Pathfinding;
using Fennelia.Utilities.Criteria;
using SongsOfConquest.Client.Gamestate;
using SongsOfConquest.Client.Gamestate.Facade;
using SongsOfConquest.Client.Gamestate.Notification;
using SongsOfConquest.Common;
using SongsOfConquest.Common.Ai;
using SongsOfConquest.Common.Entities;
using SongsOfConquest.Common.Entities.Adventure;
using SongsOfConquest.Common.Gamestate;
using SongsOfConquest.Common.Gamestate.Facade;
using SongsOfConquest.Common.Gamestate.Global;
using SongsOfConquest.Common.Map;
using SongsOfConquest.Common.Map.Cache;
using SongsOfConquest.Common.Objectives;
using Zenject;

namespace SongsOfConquest.Client.Adventure
{
    public static class AdventureClientInstaller
    {
        public static void Install(DiContainer container, IAdventureState adventureState, bool includeEditorAssemblies, IMapEntityManifest mapEntityManifest)
        {
            // The returned context is the source for every BindFromContext and RebindFromContext
            // call below, so it has to exist before any of them runs.
            var context = container.Resolve<IContextManager>().InstallContext("Adventure Client Context", container, subContainer =>
            {
                InstallContext(subContainer, adventureState, includeEditorAssemblies, mapEntityManifest);
            });
            // Resolves T once from the child context and binds that same object in the outer
            // container. With useContextIdentifier the binding is keyed by
            // ContextIdentifier.Adventure, so consumers must inject it with that id, and it can
            // sit beside a Battle-keyed binding of the same interface. The binder is returned so
            // each caller picks AsSingle or AsCached.
            ScopeConcreteIdArgConditionCopyNonLazyBinder BindFromContext<T>(bool useContextIdentifier) where T : class
            {
                var instance = context.GetInstance<T>();
                if (!useContextIdentifier)
                    return container.Bind<T>().FromInstance(instance);
                return container.Bind<T>().WithId(ContextIdentifier.Adventure).FromInstance(instance);
            }

            BindFromContext<ICommonAdventureFacade>(false).AsSingle();
            BindFromContext<IClientAdventureFacade>(false).AsSingle();

            BindFromContext<IArtifactInventory>(false).AsSingle();
            BindFromContext<IMarketplaceSystem>(false).AsSingle();

            // Cartography services from the context are re-exposed in the outer container, tagged
            // as Client and Adventure.
            CartographyContextInstaller.RebindFromContext(container, context, BindingLocation.Client, ContextIdentifier.Adventure);

            BindFromContext<IPathfinder>(true).AsCached();
            BindFromContext<IPathfinderCacheProvider>(true).AsCached();

            BindFromContext<IBuildingRequirementValidator>(false).AsCached();

            BindFromContext<IMapEntityMapCache>(true).AsCached();
            BindFromContext<IAdventureMapEntityCache>(true).AsCached();
            BindFromContext<IStaticMapCache>(true).AsCached();
            BindFromContext<ICacheManager>(true).AsCached();

            BindFromContext<IGameCriteriaVariableManager>(false).AsCached();
            BindFromContext<IStampApplier>(false).AsCached();
            BindFromContext<IAiAdventureDifficultySettings>(false).AsCached();
            BindFromContext<IMapEntityManifest>(false).AsSingle();

            // SelectionHandler is created in the outer container, not in the adventure context.
            container.BindInterfacesAndSelfTo<SelectionHandler>().AsSingle();

            // Objective services are copied out of the context by their own installer instead of
            // through BindFromContext.
            ObjectiveInstaller.RebindFromContext(context, container);

            container.BindInterfacesAndSelfTo<HUDActionSignals>().AsSingle();

            // TeamStatisticsCollector gets BindingLocation.Client as a constructor argument and,
            // being NonLazy, is built at container start even if nothing injects it.
            container.BindInterfacesAndSelfTo<TeamStatisticsCollector>().AsSingle().WithArguments(BindingLocation.Client).NonLazy();
            container.BindInterfacesAndSelfTo<CommonComponentTriggerController>().AsSingle().NonLazy();

            container.BindInterfacesAndSelfTo<AdventurePlayerStatsManager>().AsSingle().NonLazy();
            container.BindInterfacesAndSelfTo<AdventureAchievementsManager>().AsSingle().NonLazy();
        }

        /// <summary>
        /// Binds the client facades into the child container, then hands the state, editor flag and
        /// manifest unchanged to the common adventure installer together with
        /// BindingLocation.Client.
        /// </summary>
        static void InstallContext(DiContainer subContainer, IAdventureState adventureState, bool includeEditorAssemblies, IMapEntityManifest mapEntityManifest)
        {
            InstallContextFacade(subContainer);
            Common.Adventure.AdventureCommonInstaller.InstallContext(subContainer, adventureState, includeEditorAssemblies, mapEntityManifest, BindingLocation.Client);
        }

        /// <summary>
        /// Binds every client adventure facade as a single instance in the given container. One
        /// ClientLevelFacade answers ICommonLevelFacade, IMap and IClientLevelFacade, so all three
        /// resolve to the same object.
        /// </summary>
        public static void InstallContextFacade(DiContainer subContainer)
        {
            subContainer.BindInterfacesAndSelfTo<ClientAdventureFacade>().AsSingle();
            subContainer.Bind(
                                typeof(ICommonLevelFacade),
                                typeof(IMap),
                                typeof(IClientLevelFacade)
                             )
                        .To<ClientLevelFacade>()
                        .AsSingle();
            subContainer.BindInterfacesAndSelfTo<ClientTeamFacade>().AsSingle();
            subContainer.BindInterfacesAndSelfTo<ClientTroopFacade>().AsSingle();
            subContainer.BindInterfacesAndSelfTo<ClientArtifactFacade>().AsSingle();
            subContainer.BindInterfacesAndSelfTo<ClientCommanderFacade>().AsSingle();
            subContainer.BindInterfacesAndSelfTo<ClientCommandsFacade>().AsSingle();
            subContainer.BindInterfacesAndSelfTo<ClientMapEntityFacade>().AsSingle();
            subContainer.BindInterfacesAndSelfTo<CommonBacteriaFacade>().AsSingle();
            subContainer.BindInterfacesAndSelfTo<ClientResearchFacade>().AsSingle();
        }
    }
}
