/*
 * Installs the server into a root container that already holds an AsyncTaskProcessor instance,
 * then checks the resulting match container. The checks cover shared facades, separate per-context
 * systems told apart by string ids, per-context AI debugger lists, and the battle the install adds
 * to the adventure state.
 */
using Fennelia.Cartography;
using Fennelia.Utilities;
using Fennelia.UtilityAI;
using SongsOfConquest.Common.Ai.Battle;
using SongsOfConquest.Common.Battle;
using SongsOfConquest.Common.Battle.Facade;
using SongsOfConquest.Common.Chat;
using SongsOfConquest.Common.Gamestate;
using SongsOfConquest.Common.Gamestate.Facade;
using SongsOfConquest.Common.Map.Cache;
using SongsOfConquest.Server;
using SongsOfConquest.Server.Ai;
using SongsOfConquest.Server.Battle;
using SongsOfConquest.Server.Bacterias;
using SongsOfConquest.Server.Gamestate.Facade;
using SongsOfConquest.Server.Lobby;
using SongsOfConquest.Server.ServerSystem;
using System.Collections.Generic;
using Xunit;
using Zenject;

namespace SongsOfConquest.Tests
{
    public class ServerInstallerTests
    {
        [Fact]
        public void InstallBuildsTheMatchContainer()
        {
            var container = TestWorld.CreateRootContainer();
            var processor = new AsyncTaskProcessor();
            // Bound before InstallServer; the last assertion requires the install to leave this
            // instance in place.
            container.Bind<AsyncTaskProcessor>().FromInstance(processor);

            TestWorld.InstallServer(container);

            Assert.Same(container.Resolve<ICommonAdventureFacade>(), container.Resolve<IServerAdventureFacade>());
            Assert.Same(container.Resolve<ICommonBattleFacade>(), container.Resolve<IServerBattleFacade>());
            Assert.NotNull(container.Resolve<IBattleStateFactory>());
            // The "adventure" and "battle" ids must resolve to separate bacteria systems, and
            // likewise to separate trigger systems.
            Assert.NotSame(container.ResolveId<IBacteriaSystem>("adventure"), container.ResolveId<IBacteriaSystem>("battle"));
            Assert.NotSame(container.ResolveId<ITriggerSystem>("adventure"), container.ResolveId<ITriggerSystem>("battle"));
            Assert.NotNull(container.ResolveId<ICacheManager>(ContextIdentifier.AI));
            // Three AI debuggers are expected in the AI context and two in the Battle context.
            Assert.Equal(3, container.ResolveId<IList<IAiDebugger>>(ContextIdentifier.AI).Count);
            Assert.Equal(2, container.ResolveId<IList<IAiDebugger>>(ContextIdentifier.Battle).Count);
            Assert.Single(container.Resolve<IAdventureState>().Battles);
            Assert.Same(processor, container.Resolve<AsyncTaskProcessor>());
        }
    }
}
