/*
 * Builds the server-side battle dependency-injection context and exposes parts of it to the outer
 * container. A Zenject sub-container, created through the context manager, receives several
 * things: a new battle state that is also added to the adventure state, the server facades,
 * reactive systems tagged with log categories, AI, spell, trigger, bacteria and statistics
 * services, and the common battle bindings. Once the context is built, chosen services are read
 * back out of it. Those same instances are then bound in the parent container, so code outside the
 * battle context shares one object with code inside it.
 */
using Fennelia.Cartography;
using Fennelia.Networking;
using Fennelia.Networking.Containment;
using Fennelia.UtilityAI;
using Fennelia.Utilities;
using SongsOfConquest.Common.Ai;
using SongsOfConquest.Common.Ai.Battle;
using SongsOfConquest.Common.Battle;
using SongsOfConquest.Common.Battle.Facade;
using SongsOfConquest.Common.Battle.States;
using SongsOfConquest.Common.Entities;
using SongsOfConquest.Common.Gamestate;
using SongsOfConquest.Common.Logging;
using SongsOfConquest.Common.Map;
using SongsOfConquest.Common.Spells;
using SongsOfConquest.Common.Statistics;
using SongsOfConquest.Server.Bacterias;
using SongsOfConquest.Server.Battle.Bacterias;
using SongsOfConquest.Server.Battle.Facade;
using SongsOfConquest.Server.ServerSystem;
using SongsOfConquest.Server.Spells;
using SongsOfConquest.Server.Statistics;
using System.Collections.Generic;
using Zenject;

namespace SongsOfConquest.Server.Battle
{
    public static class BattleServerInstaller
    {
        public static void Install(DiContainer container, IAdventureState adventureState,
            IMapEntityManifest mapEntityManifest, AiBattleActionsProvider.Settings battleActionSettings,
            AiLongTermBattleOptionProvider.Settings longTermBattleOptionSettings, BattleAiDefines battleAiDefines)
        {
            // The context manager must already be resolvable from the parent container.
            // InstallContext is given the parent container and a callback that fills the
            // sub-container.
            IContextManager contextManager = container.Resolve<IContextManager>();

            IContext context = contextManager.InstallContext("Battle Server Context", container, subContainer =>
            {
                // Every call to Install creates a new BattleState with BattleId.Adventure and
                // appends it to adventureState.Battles, so two calls leave two entries in that
                // list.
                BattleState battleState = new BattleState(BattleId.Adventure);
                adventureState.Battles.Add(battleState);
                
                // Binding from the existing instance means every battle service in the
                // sub-container gets the very object that sits in adventureState.Battles.
                subContainer.BindInterfacesTo<BattleState>().FromInstance(battleState).AsSingle();
                subContainer.BindInterfacesTo<TroopAbilityUtility>().AsSingle();

                InstallFacade(subContainer);
                
                subContainer.BindInterfacesAndSelfTo<BattleStateFactory>().AsSingle();
                // NonLazy makes the container build the manager as soon as the context is created,
                // not on first request.
                subContainer.BindInterfacesAndSelfTo<ReactiveSystemManager>().AsSingle().NonLazy();
                
                #region Reactive Systems

                // Each reactive system gets a LogCategory, cast to int, as an extra constructor
                // argument through WithArguments. The enum value chosen here decides the category
                // that system is given.
                subContainer.BindInterfacesAndSelfTo<UpdateBattleQueueReactiveSystem>().AsSingle()
                    .WithArguments((int)LogCategory.Battle);
                subContainer.BindInterfacesAndSelfTo<AurasReactiveAndTriggerSystem>().AsSingle()
                    .WithArguments((int)LogCategory.BattleAuras);
                subContainer.BindInterfacesAndSelfTo<DestroyBattleMapEntityReactiveSystem>().AsSingle()
                    .WithArguments((int)LogCategory.BattleAuras);
                subContainer.BindInterfacesAndSelfTo<BuffTroopsOnEnemyDeathReactiveSystem>().AsSingle()
                    .WithArguments((int)LogCategory.BattleAuras);
                subContainer.BindInterfacesAndSelfTo<EssenceLeechReactiveSystem>().AsSingle()
                    .WithArguments((int)LogCategory.BattleAuras);

                subContainer.BindInterfacesAndSelfTo<OverwatchTroopAbilityReactiveSystem>().AsSingle()
                    .WithArguments((int)LogCategory.AbilityHandler);
                subContainer.BindInterfacesAndSelfTo<BurrowTroopAbilityReactiveSystem>().AsSingle()
                    .WithArguments((int)LogCategory.AbilityHandler);
                subContainer.BindInterfacesAndSelfTo<SongTroopAbilityReactiveSystem>().AsSingle()
                    .WithArguments((int)LogCategory.AbilityHandler);
                subContainer.BindInterfacesAndSelfTo<BacteriaTroopAbilityReactiveSystem>().AsSingle()
                    .WithArguments((int)LogCategory.AbilityHandler);
                subContainer.BindInterfacesAndSelfTo<OneShotTroopAbilityReactiveSystem>().AsSingle()
                    .WithArguments((int)LogCategory.AbilityHandler);

                #endregion

                // AI services are bound with the server binding location and the battle context
                // identifier. The two debuggers fetched by string id further down are requested
                // from this context.
                AiInstaller.Install( subContainer, BindingLocation.Server, ContextIdentifier.Battle, battleActionSettings,
                    longTermBattleOptionSettings, battleAiDefines );
                
                subContainer.BindInterfacesAndSelfTo<ServerSpellHandler>().AsSingle();

                subContainer.BindInterfacesAndSelfTo<BattleTriggerSystem>().AsSingle();

                subContainer.BindInterfacesAndSelfTo<ZoneOfControlTriggerSystem>().AsSingle();

                BattleBacteriaSystemInstaller.Install(subContainer);
                
                // NonLazy creates the statistics manager when the context is built, not when
                // something first asks for it.
                subContainer.BindInterfacesAndSelfTo<BattleStatisticsManager>().AsSingle().NonLazy();
                
                BattleCommonInstaller.InstallContext( subContainer, false, mapEntityManifest, BindingLocation.Server);
            });

            // These lookups run only after InstallContext has returned and the sub-container is
            // filled. The facade is bound in the parent under both the common and the server
            // interface, so either one resolves to the instance inside the battle context.
            IServerBattleFacade serverBattleFacade = context.GetInstance<IServerBattleFacade>();
            container.Bind<ICommonBattleFacade, IServerBattleFacade>().FromInstance(serverBattleFacade).AsSingle();
            
            IServerSpellHandler spellHandler = context.GetInstance<IServerSpellHandler>();
            container.Bind<ICommonSpellHandler, IServerSpellHandler>().FromInstance(spellHandler).AsSingle();

            IBattleStateFactory battleStateFactory = context.GetInstance<IBattleStateFactory>();
            container.Bind<IBattleStateFactory>().FromInstance(battleStateFactory).AsSingle();

            ITroopAbilityUtility troopAbilityUtility = context.GetInstance<ITroopAbilityUtility>();
            container.Bind<ITroopAbilityUtility>().FromInstance(troopAbilityUtility).AsSingle();

            IBattleStatisticsManager battleStatisticsManager =
                context.GetInstance<IBattleStatisticsManager>();
            container.Bind<IBattleStatisticsManager>().FromInstance(battleStatisticsManager).AsSingle();

            IBacteriaSystem bacteriaSystem = context.GetInstance<IBacteriaSystem>();
            // Bound with the id "battle" and AsCached. A parent-container consumer must inject
            // with that id to get this instance; an unnamed IBacteriaSystem request does not match
            // this binding.
            container.Bind<IBacteriaSystem>().WithId("battle").FromInstance(bacteriaSystem).AsCached();
            
            ITriggerSystem triggerSystem = context.GetInstance<ITriggerSystem>();
            container.Bind<ITriggerSystem>().WithId("battle").FromInstance(triggerSystem).AsCached();

            // The list holds the commander reasoner first and the troop reasoner second, each
            // resolved from the battle context by its string id.
            List<IAiDebugger> aiDebuggers = new List<IAiDebugger>
            {
                context.GetInstance<IAiDebugger>("ai_commander_reasoner"),
                context.GetInstance<IAiDebugger>("ai_battle_troop_reasoner")   
            };
            
            // Consumers reach the list through the ContextIdentifier.Battle id, not through an
            // unnamed IList<IAiDebugger>.
            container.Bind<IList<IAiDebugger>>().WithId(ContextIdentifier.Battle).FromInstance(aiDebuggers).AsCached();
            
            // Cartography bindings are carried from the battle context into the parent for the
            // server location and the battle identifier.
            CartographyContextInstaller.RebindFromContext(container, context, BindingLocation.Server, ContextIdentifier.Battle);
        }
        
        /// <summary>
        /// Binds the server battle facades into whatever container it is given. Install calls it
        /// from inside the sub-container callback, so these singletons live in the battle context.
        /// </summary>
        public static void InstallFacade(DiContainer subContainer)
        {
            subContainer.BindInterfacesAndSelfTo<ServerBattleFacade>().AsSingle();
            // One ServerBattleLevelFacade singleton serves all three interfaces, so anything
            // asking for IMap in this container gets the level facade.
            subContainer
                .Bind<ICommonBattleLevelFacade, IMap, IServerBattleLevelFacade>()
                .To<ServerBattleLevelFacade>().AsSingle();
            subContainer.BindInterfacesAndSelfTo<ServerBattleTeamFacade>().AsSingle();
            subContainer.BindInterfacesAndSelfTo<ServerBattleCommanderFacade>().AsSingle();
            subContainer.BindInterfacesAndSelfTo<ServerBattleTroopFacade>().AsSingle();
            subContainer.BindInterfacesAndSelfTo<ServerArtifactFacade>().AsSingle();
            subContainer.BindInterfacesAndSelfTo<ServerBattleQueueFacade>().AsSingle();
            subContainer.BindInterfacesAndSelfTo<CommonBattleBacteriaFacade>().AsSingle();

            subContainer.BindInterfacesAndSelfTo<ServerBattleCommandsFacade>().AsSingle();

            subContainer.BindInterfacesAndSelfTo<ServerBattleSpellFacade>().AsSingle();

            subContainer.BindInterfacesAndSelfTo<ServerBattleMapEntityFacade>().AsSingle();

            subContainer.BindInterfacesAndSelfTo<ServerResearchFacade>().AsSingle();
        }
    }
}
