/*
 * Creates the client battle context and copies its services into the outer container. The context
 * setup makes a new BattleState, records it in the adventure state's battle list, binds it with
 * the spell handler, ability utility and client battle facades, and then runs the shared battle
 * installer for BindingLocation.Client. Install then takes single instances out of the context and
 * binds them in the outer container, keying the pathfinder cache, cache manager and map entity
 * cache by ContextIdentifier.Battle. Turn timer, stats and achievement managers are bound directly
 * in the outer container, and cartography is rebound last under the Battle id.
 */
using Fennelia.Networking.Containment;
using Fennelia.Pathfinding;
using SongsOfConquest.Client.Battle.Facade;
using SongsOfConquest.Common;
using SongsOfConquest.Common.Battle;
using SongsOfConquest.Common.Battle.Facade;
using SongsOfConquest.Common.Battle.States;
using SongsOfConquest.Common.Entities;
using SongsOfConquest.Common.Gamestate;
using SongsOfConquest.Common.Map;
using SongsOfConquest.Common.Map.Cache;
using SongsOfConquest.Common.Spells;
using SongsOfConquest.Regions;
using SongsOfConquest.Server.Battle;
using Zenject;
using Fennelia.Cartography;

namespace SongsOfConquest.Client.Battle
{
    public static class BattleClientInstaller
    {
        public static void Install(DiContainer container, IAdventureState adventureState, IMapEntityManifest mapEntityManifest)
        {
            var context = container.Resolve<IContextManager>().InstallContext("Battle Client Context", container, subContainer =>
            {
                // Each run of this setup makes a fresh BattleState with BattleId.Adventure and
                // appends it to adventureState.Battles, so two Install calls leave two entries in
                // that list.
                var battleState = new BattleState(BattleId.Adventure);
                adventureState.Battles.Add(battleState);
                
                // BindInterfacesTo makes the state resolvable only through its interfaces, not as
                // the concrete BattleState type.
                subContainer.BindInterfacesTo<BattleState>().FromInstance(battleState).AsSingle();

                subContainer.BindInterfacesAndSelfTo<CommonSpellHandler>().AsSingle();
                subContainer.BindInterfacesTo<TroopAbilityUtility>().AsSingle();
                
                // Client facades are bound before the shared battle installer runs, with the
                // second argument passed as false.
                InstallFacade(subContainer);

                Common.Battle.BattleCommonInstaller.InstallContext(subContainer, false, mapEntityManifest, BindingLocation.Client);
            });

            // The facade is fetched once, and that single object is bound in the outer container
            // for both ICommonBattleFacade and IClientBattleFacade.
            ICommonBattleFacade facade = context.GetInstance<IClientBattleFacade>();
            container.Bind(typeof(ICommonBattleFacade), typeof(IClientBattleFacade)).FromInstance(facade).AsSingle();

            // The spell handler and the ability utility are bound in the outer container without
            // an id, so only one binding of each can be resolved there.
            ICommonSpellHandler spellHandler = context.GetInstance<ICommonSpellHandler>();
            container.Bind(typeof(ICommonSpellHandler)).FromInstance(spellHandler).AsSingle();

            ITroopAbilityUtility troopAbilityUtility = context.GetInstance<ITroopAbilityUtility>();
            container.Bind<ITroopAbilityUtility>().FromInstance(troopAbilityUtility).AsSingle();

            // The pathfinder cache is bound once under the Battle id, here from
            // IPathfinderCacheProvider, which the context answers with the cache manager below.
            IPathfinderCacheProvider pathfinderCache = context.GetInstance<IPathfinderCacheProvider>();
            container.Bind<IPathfinderCacheProvider>().WithId(ContextIdentifier.Battle).FromInstance(pathfinderCache).AsCached();

            IBattleCacheManager cacheManager = context.GetInstance<IBattleCacheManager>();
            // One cache manager instance answers for two interfaces under the Battle id, keeping
            // battle cache clearing and pathfinder lookups on the same data.
            container.Bind(typeof(IBattleCacheManager), typeof(ICacheManager)).WithId(ContextIdentifier.Battle).FromInstance(cacheManager).AsCached();

            var mapEntityCache = context.GetInstance<IMapEntityMapCache>();
            // One map entity cache instance serves both IMapEntityMapCache and
            // IBattleMapEntityCache under the Battle id, so either lookup sees the same cached
            // data.
            container.Bind(typeof(IMapEntityMapCache), typeof(IBattleMapEntityCache)).WithId(ContextIdentifier.Battle).FromInstance(mapEntityCache).AsCached();

            var battleRegionManager = context.GetInstance<IRegionManager<BattleRegionData>>();
            // The battle region manager is copied out of the context as the same instance and
            // bound without an id.
            container.Bind<IRegionManager<BattleRegionData>>().FromInstance(battleRegionManager).AsSingle();

            // The turn timer, stats and achievement managers exist only in the outer container and
            // are not part of the battle context.
            container.BindInterfacesAndSelfTo<BattleTurnTimerManager>().AsSingle();


            container.BindInterfacesAndSelfTo<BattlePlayerStatsManager>().AsSingle();
            container.BindInterfacesAndSelfTo<BattleAchievementsManager>().AsSingle();

            CartographyContextInstaller.RebindFromContext(container, context, BindingLocation.Client, ContextIdentifier.Battle);
        }

        /// <summary>
        /// Binds every client battle facade as a single instance in the given container. One
        /// ClientBattleLevelFacade answers the common and client battle level facades and IMap.
        /// ClientArtifactFacade and ClientResearchFacade are also bound in the adventure context,
        /// but each container gets its own instance.
        /// </summary>
        public static void InstallFacade(DiContainer subContainer)
        {
            subContainer.BindInterfacesAndSelfTo<ClientBattleFacade>().AsSingle();
            subContainer.Bind(
                                typeof(ICommonBattleLevelFacade),
                                typeof(IMap),
                                typeof(IClientBattleLevelFacade)
                             )
                        .To<ClientBattleLevelFacade>()
                        .AsSingle();
            subContainer.BindInterfacesAndSelfTo<ClientBattleTeamFacade>().AsSingle();
            subContainer.BindInterfacesAndSelfTo<ClientBattleCommanderFacade>().AsSingle();
            subContainer.BindInterfacesAndSelfTo<ClientBattleTroopFacade>().AsSingle();
            subContainer.BindInterfacesAndSelfTo<ClientArtifactFacade>().AsSingle();
            subContainer.BindInterfacesAndSelfTo<CommonBattleQueueFacade>().AsSingle();
            subContainer.BindInterfacesAndSelfTo<CommonBattleBacteriaFacade>().AsSingle();
            subContainer.BindInterfacesAndSelfTo<ClientBattleCommandsFacade>().AsSingle();
            subContainer.BindInterfacesAndSelfTo<ClientBattleSelectionFacade>().AsSingle();
            subContainer.BindInterfacesAndSelfTo<ClientBattleSpellFacade>().AsSingle();
            subContainer.BindInterfacesAndSelfTo<ClientBattleMapEntityFacade>().AsSingle();
            subContainer.BindInterfacesAndSelfTo<ClientResearchFacade>().AsSingle();
        }
    }
}
