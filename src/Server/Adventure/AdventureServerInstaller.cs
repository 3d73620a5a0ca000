/*
 * Builds the server-side adventure context in its own sub-container and then exposes chosen
 * services from it to the outer container. Install asks the IContextManager to create a named
 * context and passes InstallContext as the setup callback. InstallContext binds the server
 * facades, reactive systems, AI, regions, bacteria, triggers and the shared adventure bindings.
 * Once the context exists, Install takes each needed instance out of it and binds that same
 * instance in the parent, some under ids such as "adventure" or ContextIdentifier.AI. Code outside
 * the context therefore shares the context's objects instead of getting separate ones.
 */
using Fennelia.Cartography;
using Fennelia.Networking.Containment;
using Fennelia.Pathfinding;
using Fennelia.Utilities.Criteria;
using Fennelia.UtilityAI;
using SongsOfConquest.Client.Battle;
using SongsOfConquest.Common;
using SongsOfConquest.Common.Adventure;
using SongsOfConquest.Common.Ai;
using SongsOfConquest.Common.Ai.Adventure;
using SongsOfConquest.Common.Ai.Adventure.Analytics;
using SongsOfConquest.Common.Ai.Battle;
using SongsOfConquest.Common.Battle;
using SongsOfConquest.Common.Entities;
using SongsOfConquest.Common.Entities.Adventure;
using SongsOfConquest.Common.Gamestate;
using SongsOfConquest.Common.Gamestate.Facade;
using SongsOfConquest.Common.Map;
using SongsOfConquest.Common.Map.Cache;
using SongsOfConquest.Common.Objectives;
using SongsOfConquest.Regions;
using SongsOfConquest.Server.Adventure.Bacterias;
using SongsOfConquest.Server.Bacterias;
using SongsOfConquest.Server.Game;
using SongsOfConquest.Server.Gamestate;
using SongsOfConquest.Server.Gamestate.Facade;
using SongsOfConquest.Server.ServerSystem;
using System.Collections.Generic;
using Zenject;

namespace SongsOfConquest.Server.Adventure
{
	public static class AdventureServerInstaller
	{
		public static void Install(DiContainer container, IAdventureState adventureState,
			bool includeEditorAssemblies, IMapEntityManifest mapEntityManifest,
			AiBattleActionsProvider.Settings battleActionSettings,
			AiLongTermBattleOptionProvider.Settings longTermBattleOptionSettings, BattleAiDefines battleAiDefines)
		{
			// The callback receives the container of the new context, so everything InstallContext
			// binds is placed there; the returned context is what every GetInstance call below
			// reads from.
			var context = container.Resolve<IContextManager>().InstallContext("Adventure Server Context", container, subContainer =>
			{
				InstallContext(subContainer, adventureState, includeEditorAssemblies, mapEntityManifest,
					battleActionSettings, longTermBattleOptionSettings, battleAiDefines);
			});

			var serverAdventureFacade = context.GetInstance<IServerAdventureFacade>();
			// One instance serves both facade contracts, so a consumer asking for
			// ICommonAdventureFacade and one asking for IServerAdventureFacade get the same
			// object.
			container.Bind<ICommonAdventureFacade, IServerAdventureFacade>().FromInstance(serverAdventureFacade).AsSingle();

			var artifactInventory = context.GetInstance<IArtifactInventory>();
			container.Bind<IArtifactInventory>().FromInstance(artifactInventory).AsSingle();

			var bacteriaSystem = context.GetInstance<IBacteriaSystem>();
			// This binding carries an id, so a plain request for IBacteriaSystem in the parent
			// does not match it; the consumer has to inject with the "adventure" id.
			container.Bind<IBacteriaSystem>().WithId("adventure").FromInstance(bacteriaSystem).AsCached();

			var cacheManager = context.GetInstance<ICacheManager>();
			// The cache manager is published under ContextIdentifier.AI, so parent-side consumers
			// must request it with that id.
			container.Bind<ICacheManager>().WithId(ContextIdentifier.AI).FromInstance(cacheManager).AsCached();

			var triggerSystem = context.GetInstance<ITriggerSystem>();
			container.Bind<ITriggerSystem>().WithId("adventure").FromInstance(triggerSystem).AsCached();

			var gameCriteriaVariableManager = context.GetInstance<IGameCriteriaVariableManager>();
			container.Bind<IGameCriteriaVariableManager>().FromInstance(gameCriteriaVariableManager).AsCached();

			CartographyContextInstaller.RebindFromContext(container, context, BindingLocation.Server, ContextIdentifier.AI);

			var adventureAi = context.GetInstance<IAdventureAi>();
			container.Bind<IAdventureAi>().FromInstance(adventureAi).AsCached();

			var regionManager = context.GetInstance<IRegionManager<AdventureRegionData>>();
			container.Bind<IRegionManager<AdventureRegionData>>().FromInstance(regionManager).AsCached();

			var threatMapManager = context.GetInstance<IAiThreatMapManager>();
			container.Bind<IAiThreatMapManager>().FromInstance(threatMapManager).AsCached();

			// The three reasoner debuggers are resolved from the context by their ids and
			// published together as one list, in this order, under the AI id.
			var aiDebuggers = new List<IAiDebugger>
			{
				context.GetInstance<IAiDebugger>("ai_team_reasoner"),
				context.GetInstance<IAiDebugger>("ai_commander_reasoner"),
				context.GetInstance<IAiDebugger>("ai_scripted_team_reasoner")
			};
			container.Bind<IList<IAiDebugger>>().WithId(ContextIdentifier.AI).FromInstance(aiDebuggers).AsCached();

			var aiDataRegistry = context.GetInstance<IAiDataRegistry>();
			container.Bind<IAiDataRegistry>().FromInstance(aiDataRegistry).AsCached();

			var aiInputProvider = context.GetInstance<AdventureDecisionInput>();
			container.Bind<AdventureDecisionInput>().FromInstance(aiInputProvider).AsCached();

			var aiBlackboard = context.GetInstance<Fennelia.UtilityAI.Blackboard.IBlackboard>();
			container.Bind<Fennelia.UtilityAI.Blackboard.IBlackboard>().FromInstance(aiBlackboard).AsCached();

			var aiSetup = context.GetInstance<IAiSetup>();
			container.Bind<IAiSetup>().FromInstance(aiSetup).AsCached();

			var battleAiFactory = context.GetInstance<IAiFactoryCollection>();
			container.Bind<IAiFactoryCollection>().FromInstance(battleAiFactory).AsCached();

			container.Bind<IAiAnalyticsEvents>().FromInstance(context.GetInstance<IAiAnalyticsEvents>()).AsCached();

			// Helper for the plainer rebinds: it resolves T from the context and binds that
			// instance in the parent, adding the ContextIdentifier.AI id only when asked. It
			// returns the binder without a scope, so the caller chooses one, as the IStampApplier
			// call below does with AsCached.
			ScopeConcreteIdArgConditionCopyNonLazyBinder SetupCrossContextInstance<T>(bool useContextIdentifier = false) where T : class
			{
				var instance = context.GetInstance<T>();
				if (!useContextIdentifier)
				{
					return container.Bind<T>().FromInstance(instance);
				}
				return container.Bind<T>().WithId(ContextIdentifier.AI).FromInstance(instance);
			}
			var componentTriggerController = context.GetInstance<IServerComponentTriggerController>();
			// Same pattern as the adventure facade: one controller instance answers both the
			// common and the server trigger-controller contracts.
			container.Bind<ICommonComponentTriggerController, IServerComponentTriggerController>().FromInstance(componentTriggerController).AsCached();

			var buildingRequirementValidator = context.GetInstance<IBuildingRequirementValidator>();
			container.Bind<IBuildingRequirementValidator>().FromInstance(buildingRequirementValidator).AsCached();

			var battleFinalizer = context.GetInstance<IBattleFinalizer>();
			container.Bind<IBattleFinalizer>().FromInstance(battleFinalizer).AsCached();

			var marketplaceSystem = context.GetInstance<IMarketplaceSystem>();
			container.Bind<IMarketplaceSystem>().FromInstance(marketplaceSystem).AsCached();

			// Unlike the rebinds around it, TeamStatisticsCollector and InstantBattleResolver are
			// constructed by the parent container itself. The collector also gets
			// BindingLocation.Server as a constructor argument and is created eagerly through
			// NonLazy.
			container.BindInterfacesAndSelfTo<TeamStatisticsCollector>().AsSingle().WithArguments(BindingLocation.Server).NonLazy();
			SetupCrossContextInstance<IStampApplier>().AsCached();
			container.BindInterfacesTo<InstantBattleResolver>().AsSingle();

			ObjectiveInstaller.RebindFromContext(context, container);

			var aiDifficultySettings = context.GetInstance<IAiAdventureDifficultySettings>();
			container.Bind<IAiAdventureDifficultySettings>().FromInstance(aiDifficultySettings).AsCached();
		}

		static void InstallContext(DiContainer subContainer, IAdventureState adventureState,
			bool includeEditorAssemblies, IMapEntityManifest mapEntityManifest,
			AiBattleActionsProvider.Settings battleActionsSettings,
			AiLongTermBattleOptionProvider.Settings longTermBattleOptionSettings, BattleAiDefines battleAiDefines)
		{
			InstallContextFacade(subContainer);

			// Both evaluators are visible only to AdventureGameOverReactiveSystem; no other type
			// in the context can inject them through these bindings.
			subContainer.BindInterfacesAndSelfTo<LoseConditionEvaluator>().AsSingle().WhenInjectedInto<AdventureGameOverReactiveSystem>();
			subContainer.BindInterfacesAndSelfTo<WinConditionEvaluator>().AsSingle().WhenInjectedInto<AdventureGameOverReactiveSystem>();

			// NonLazy makes the manager get created while the context is being built, not on first
			// request.
			subContainer.BindInterfacesAndSelfTo<ReactiveSystemManager>().AsSingle().NonLazy();

			// Each reactive system receives one integer through WithArguments, supplied to its
			// constructor next to its injected dependencies; every system here gets a different
			// value.
			subContainer.BindInterfacesAndSelfTo<SyncAdventureStateReactiveSystem>().AsSingle().WithArguments(1);
			subContainer.BindInterfacesAndSelfTo<AdventureGameOverReactiveSystem>().AsSingle().WithArguments(2);
			subContainer.BindInterfacesAndSelfTo<BuildingConstructionReactiveSystem>().AsSingle().WithArguments(3);
			subContainer.BindInterfacesAndSelfTo<IncomeReactiveSystem>().AsSingle().WithArguments(4);
			subContainer.BindInterfacesAndSelfTo<RandomEventsReactiveSystem>().AsSingle().WithArguments(6);
			subContainer.BindInterfacesAndSelfTo<AttackCommanderReactiveSystem>().AsSingle().WithArguments(7);
			subContainer.BindInterfacesAndSelfTo<ResearchEnablerReactiveSystem>().AsSingle().WithArguments(8);
			subContainer.BindInterfacesAndSelfTo<RazeTownStateReactiveSystem>().AsSingle().WithArguments(9);
			subContainer.BindInterfacesAndSelfTo<OccupyTownStateReactiveSystem>().AsSingle().WithArguments(10);
			subContainer.BindInterfacesAndSelfTo<ArtifactMarketsReactiveSystem>().AsSingle().WithArguments(12);

			// AI is installed with the server location and the AI id, and receives the three AI
			// settings objects handed to Install.
			AiInstaller.Install(subContainer, BindingLocation.Server, ContextIdentifier.AI, battleActionsSettings, longTermBattleOptionSettings, battleAiDefines);
			subContainer.Install<AdventureRegionInstaller>();
			subContainer.Install<AdventureBacteriaSystemInstaller>();

			// Triggers
			subContainer.BindInterfacesAndSelfTo<AdventureTriggerSystem>().AsSingle();
			// These controllers and the disconnect handler below are NonLazy, so they are created
			// when the context is built even if nothing injects them.
			subContainer.BindInterfacesAndSelfTo<ServerComponentTriggerController>().AsSingle().NonLazy();
			subContainer.BindInterfacesAndSelfTo<ServerAutoTriggerController>().AsSingle().NonLazy();

			subContainer.BindInterfacesAndSelfTo<ServerDisconnectHandler>().AsSingle().NonLazy();
			// The shared adventure bindings come last and receive the state, editor flag and
			// manifest that Install was given, together with BindingLocation.Server.
			AdventureCommonInstaller.InstallContext(subContainer, adventureState, includeEditorAssemblies, mapEntityManifest, BindingLocation.Server);
		}

		/// <summary>
		/// Binds the server-side facades into the given container, one instance per facade.
		/// </summary>
		public static void InstallContextFacade(DiContainer subContainer)
		{
			subContainer.BindInterfacesAndSelfTo<ServerAdventureFacade>().AsSingle();
			// ServerLevelFacade is bound under exactly these three contracts instead of
			// BindInterfaces, so its other interfaces and its concrete type are not resolvable
			// through this binding; all three contracts share one instance.
			subContainer.Bind<ICommonLevelFacade, IMap, IServerLevelFacade>().To<ServerLevelFacade>().AsSingle();
			subContainer.BindInterfacesAndSelfTo<ServerTeamFacade>().AsSingle();
			subContainer.BindInterfacesAndSelfTo<ServerTroopFacade>().AsSingle();
			subContainer.BindInterfacesAndSelfTo<ServerArtifactFacade>().AsSingle();
			subContainer.BindInterfacesAndSelfTo<ServerCommanderFacade>().AsSingle();
			subContainer.BindInterfacesAndSelfTo<ServerCommandsFacade>().AsSingle();
			subContainer.BindInterfacesAndSelfTo<ServerMapEntityFacade>().AsSingle();
			subContainer.BindInterfacesAndSelfTo<CommonBacteriaFacade>().AsSingle();
			subContainer.BindInterfacesAndSelfTo<ServerResearchFacade>().AsSingle();
		}
	}
}
