/*
 * Installs the adventure client and the battle client, each into a fresh root container, and
 * checks what the resulting contexts expose. Most checks are Assert.Same pairs: two interfaces
 * must resolve to one shared object, and context caches are looked up by ContextIdentifier ids.
 * The rest only check that a service resolves to something non-null.
 */
using Fennelia.Cartography;
using Fennelia.Pathfinding;
using Fennelia.Utilities.Criteria;
using SongsOfConquest.Client.Adventure;
using SongsOfConquest.Client.Battle;
using SongsOfConquest.Client.Gamestate.Facade;
using SongsOfConquest.Common.Ai;
using SongsOfConquest.Common.Battle;
using SongsOfConquest.Common.Battle.Facade;
using SongsOfConquest.Common.Entities;
using SongsOfConquest.Common.Entities.Adventure;
using SongsOfConquest.Common.Gamestate;
using SongsOfConquest.Common.Gamestate.Facade;
using SongsOfConquest.Common.Gamestate.Global;
using SongsOfConquest.Common.Map;
using SongsOfConquest.Common.Map.Cache;
using SongsOfConquest.Common.Spells;
using SongsOfConquest.Regions;
using Xunit;

namespace SongsOfConquest.Tests
{
    public class ClientInstallerTests
    {
        [Fact]
        public void AdventureClientInstallExposesTheAdventureContext()
        {
            var container = TestWorld.CreateRootContainer();
            var adventureState = new AdventureState();
            var entity = new MapEntityState { Id = 7 };
            adventureState.MapEntities.Add(entity);
            var manifest = new MapEntityManifest();

            AdventureClientInstaller.Install(container, adventureState, false, manifest);
            // ResolveRoots runs after the install and before any lookup, in the same order
            // MapEntityViewInstallerTests uses.
            container.ResolveRoots();

            // One facade object is expected to serve both the common and the client interface.
            Assert.Same(container.Resolve<ICommonAdventureFacade>(), container.Resolve<IClientAdventureFacade>());
            // The entity was added to the state before installing, and the facade must find it by
            // id 7.
            Assert.Same(entity, container.Resolve<IClientAdventureFacade>().MapEntities.Get(7));
            Assert.Same(manifest, container.Resolve<IMapEntityManifest>());
            // Both cache checks use the Adventure id; the battle test below uses the Battle id for
            // its counterparts.
            Assert.Same(container.ResolveId<IMapEntityMapCache>(ContextIdentifier.Adventure), container.ResolveId<IAdventureMapEntityCache>(ContextIdentifier.Adventure));
            Assert.Same(container.ResolveId<ICacheManager>(ContextIdentifier.Adventure), container.ResolveId<IPathfinderCacheProvider>(ContextIdentifier.Adventure));
            Assert.NotNull(container.ResolveId<IPathfinder>(ContextIdentifier.Adventure));
            Assert.NotNull(container.ResolveId<IStaticMapCache>(ContextIdentifier.Adventure));
            Assert.NotNull(container.Resolve<IArtifactInventory>());
            Assert.NotNull(container.Resolve<IMarketplaceSystem>());
            Assert.NotNull(container.Resolve<IBuildingRequirementValidator>());
            Assert.NotNull(container.Resolve<IGameCriteriaVariableManager>());
            Assert.NotNull(container.Resolve<IStampApplier>());
            Assert.NotNull(container.Resolve<IAiAdventureDifficultySettings>());
        }

        [Fact]
        public void BattleClientInstallExposesTheBattleContext()
        {
            var container = TestWorld.CreateRootContainer();
            var adventureState = new AdventureState();

            BattleClientInstaller.Install(container, adventureState, TestWorld.CreateBattleManifest());
            container.ResolveRoots();

            // The battle install is expected to add exactly one battle to the adventure state.
            var battle = Assert.Single(adventureState.Battles);
            var entity = new MapEntityState { Id = 3 };
            // The entity is added after installing, yet the facade must still find it, so the
            // facade reads the live battle state.
            battle.MapEntityStates.Add(entity);
            Assert.Same(container.Resolve<ICommonBattleFacade>(), container.Resolve<IClientBattleFacade>());
            Assert.Same(entity, container.Resolve<IClientBattleFacade>().MapEntities.Get(3));
            // The battle cache manager is expected to be one object behind three interfaces.
            Assert.Same(container.ResolveId<IBattleCacheManager>(ContextIdentifier.Battle), container.ResolveId<ICacheManager>(ContextIdentifier.Battle));
            Assert.Same(container.ResolveId<IBattleCacheManager>(ContextIdentifier.Battle), container.ResolveId<IPathfinderCacheProvider>(ContextIdentifier.Battle));
            Assert.Same(container.ResolveId<IMapEntityMapCache>(ContextIdentifier.Battle), container.ResolveId<IBattleMapEntityCache>(ContextIdentifier.Battle));
            Assert.NotNull(container.Resolve<ICommonSpellHandler>());
            Assert.NotNull(container.Resolve<ITroopAbilityUtility>());
            Assert.NotNull(container.Resolve<IRegionManager<BattleRegionData>>());
        }
    }
}
