/*
 * Registers the server's services in a Zenject container: general singletons, two sets of lobby
 * services, one AdventureState shared by the adventure and battle installers, and the chat,
 * naming, command logging and client sync services. The constructor only stores the manifests and
 * AI settings, and Install passes them on to the adventure and battle installers, so they must be
 * supplied when the installer is built.
 */
using Fennelia.Networking;
using Fennelia.Utilities;
using SongsOfConquest.Client.Adventure;
using SongsOfConquest.Common;
using SongsOfConquest.Common.Ai.Battle;
using SongsOfConquest.Common.Army;
using SongsOfConquest.Common.BattleOnly;
using SongsOfConquest.Common.Chat;
using SongsOfConquest.Common.Commands;
using SongsOfConquest.Common.Entities;
using SongsOfConquest.Common.Gamestate.Global;
using SongsOfConquest.Common.Lobby;
using SongsOfConquest.Server.Ai;
using SongsOfConquest.Server.Lobby;
using Zenject;

namespace SongsOfConquest.Server
{
    public class ServerInstaller : IServerContextInstaller
    {
        /// <summary>
        /// Both manifests have the same interface type, so only the order of the constructor
        /// arguments tells them apart. Swapping those arguments would hand the battle manifest to
        /// the adventure installer.
        /// </summary>
        private readonly IMapEntityManifest _adventureManifest;
        private readonly IMapEntityManifest _battleManifest;
        
        private readonly AiBattleActionsProvider.Settings _battleActionSettings;
        private readonly AiLongTermBattleOptionProvider.Settings _longTermBattleOptionSettings;
        private readonly BattleAiDefines _battleAiDefines;
        
        public ServerInstaller(
            IMapEntityManifest adventureManifest,
            IMapEntityManifest battleManifest,
            AiBattleActionsProvider.Settings battleActionSettings,
            AiLongTermBattleOptionProvider.Settings longTermBattleOptionSettings,
            BattleAiDefines battleAiDefines)
        {
            _adventureManifest = adventureManifest;
            _battleManifest = battleManifest;
            _battleActionSettings = battleActionSettings;
            _longTermBattleOptionSettings = longTermBattleOptionSettings;
            _battleAiDefines = battleAiDefines;
        }

        public void Install(DiContainer container, bool isEditor)
        {
            container.BindInterfacesTo<ArmyFactory>().AsSingle();
            container.BindInterfacesAndSelfTo<AdventureTurnTimerManager>().AsSingle();
            // IfNotBound skips this binding when an AsyncTaskProcessor binding already exists, so
            // an earlier installer's binding is kept rather than doubled.
            container.BindInterfacesAndSelfTo<AsyncTaskProcessor>().AsSingle().IfNotBound();

            InstallLobbyFacade(container);
            
            InstallBattleOnlyLobbyFacade(container);

            // One AdventureState object is created here and given to the container and to both
            // sub-installers, so adventure and battle code work on the same state. It is bound
            // only through its interfaces, not as the concrete type.
            var adventureSharedState = new AdventureState();

            container.BindInterfacesTo<AdventureState>().FromInstance(adventureSharedState).AsSingle();
            
            SongsOfConquest.Server.Adventure.AdventureServerInstaller.Install(
                container, 
                adventureSharedState, 
                isEditor, 
                _adventureManifest, 
                _battleActionSettings,
                _longTermBattleOptionSettings,
                _battleAiDefines);

            // Unlike the adventure installer, this one is not given the isEditor flag.
            SongsOfConquest.Server.Battle.BattleServerInstaller.Install(
                container,
                adventureSharedState,
                _battleManifest,
                _battleActionSettings,
                _longTermBattleOptionSettings,
                _battleAiDefines);

            // AsCached shares one instance within this binding, while AsSingle shares one per
            // type. NonLazy creates these services when the container starts, so they exist even
            // if nothing injects them.
            container.BindInterfacesAndSelfTo<ServerChatSystem>().AsCached().NonLazy();
            container.BindInterfacesAndSelfTo<AiChatBot>().AsSingle().NonLazy();
            container.BindInterfacesTo<MapEntityNameGenerator>().AsSingle();
            container.BindInterfacesTo<CommandLogger>().AsSingle().NonLazy();

            container.BindInterfacesAndSelfTo<ClientSyncStateLookup>().AsSingle();
        }

        private static void InstallLobbyFacade(DiContainer container)
        {
            container.BindInterfacesAndSelfTo<LobbyState>().AsSingle();
            container.BindInterfacesAndSelfTo<ServerCommandsLobbyFacade>().AsSingle();
            container.BindInterfacesAndSelfTo<ServerLobbyFacade>().AsSingle();
            container.BindInterfacesAndSelfTo<ServerLobbyCache>().AsSingle();
            // NonLazy, so the sync system is created with the container even when no other service
            // requests it.
            container.BindInterfacesAndSelfTo<SyncLobbyStateSystem>().AsSingle().NonLazy();
        }
        
        private static void InstallBattleOnlyLobbyFacade(DiContainer container)
        {
            // Follows the same pattern as InstallLobbyFacade for battle-only lobbies, but binds no
            // cache service.
            container.BindInterfacesAndSelfTo<BattleOnlyLobbyState>().AsSingle();
            container.BindInterfacesAndSelfTo<ServerCommandsBattleOnlyLobbyFacade>().AsSingle();
            container.BindInterfacesAndSelfTo<ServerBattleOnlyLobbyFacade>().AsSingle();
            container.BindInterfacesAndSelfTo<SyncBattleOnlyLobbyStateSystem>().AsSingle().NonLazy();
        }
    }
}
