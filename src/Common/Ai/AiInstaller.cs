/*
 * Sets up the AI bindings of one DI container according to its context. The three settings objects
 * and the commander reasoner debugger go into every context; an identifier other than AI or Battle
 * gets nothing more.
 */
using Fennelia.Cartography;
using Fennelia.UtilityAI;
using Fennelia.UtilityAI.Blackboard;
using SongsOfConquest.Common.Ai.Adventure;
using SongsOfConquest.Common.Ai.Adventure.Analytics;
using SongsOfConquest.Common.Ai.Battle;
using Zenject;

namespace SongsOfConquest.Common.Ai
{
    /// <summary>
    /// Binds the AI settings of a context; the adventure AI binds its services and reasoner debuggers,
    /// a battle its own debuggers.
    /// </summary>
    public static class AiInstaller
    {
        public static void Install(DiContainer container, BindingLocation bindingLocation, ContextIdentifier contextIdentifier,
            AiBattleActionsProvider.Settings battleActionsSettings,
            AiLongTermBattleOptionProvider.Settings longTermBattleOptionSettings, BattleAiDefines battleAiDefines)
        {
            // FromInstance binds the caller's own objects, so every consumer in this container
            // receives those same settings instances.
            container.Bind<AiBattleActionsProvider.Settings>().FromInstance(battleActionsSettings).AsSingle();
            container.Bind<AiLongTermBattleOptionProvider.Settings>().FromInstance(longTermBattleOptionSettings).AsSingle();
            container.Bind<BattleAiDefines>().FromInstance(battleAiDefines).AsSingle();
            // AsCached gives each id its own AiDebugger instance, so several IAiDebugger bindings
            // can coexist here and are told apart only by their id.
            container.Bind<IAiDebugger>().WithId("ai_commander_reasoner").To<AiDebugger>().AsCached();

            // BindInterfacesTo binds each class under every interface it implements, so consumers
            // ask for the interface rather than the class; AdventureDecisionInput alone is bound
            // as itself.
            if (contextIdentifier == ContextIdentifier.AI)
            {
                container.BindInterfacesTo<AdventureAi>().AsSingle();
                container.BindInterfacesTo<AiThreatMapManager>().AsSingle();
                container.BindInterfacesTo<AiDataRegistry>().AsSingle();
                container.Bind<AdventureDecisionInput>().AsSingle();
                container.BindInterfacesTo<Blackboard>().AsSingle();
                container.BindInterfacesTo<AiSetup>().AsSingle();
                container.BindInterfacesTo<AiFactoryCollection>().AsSingle();
                container.BindInterfacesTo<AiAnalyticsEvents>().AsSingle();
                container.Bind<IAiDebugger>().WithId("ai_team_reasoner").To<AiDebugger>().AsCached();
                container.Bind<IAiDebugger>().WithId("ai_scripted_team_reasoner").To<AiDebugger>().AsCached();
            }
            else if (contextIdentifier == ContextIdentifier.Battle)
            {
                // The battle context adds only this troop reasoner debugger to the common
                // bindings.
                container.Bind<IAiDebugger>().WithId("ai_battle_troop_reasoner").To<AiDebugger>().AsCached();
            }
        }
    }
}
