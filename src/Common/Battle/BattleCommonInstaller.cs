/*
 * Fills a battle container with the cartography, map-entity, map, cache, pathfinding and region
 * bindings a battle uses. Cartography and map-entity setup run first, followed by the battle map
 * provider and manager and the battle caches. After those comes a hexagon-neighbour Pathfinder
 * with fixed settings, which the battle pathfinding types resolve from this same container.
 */
using Fennelia.Cartography;
using Fennelia.Pathfinding;
using SongsOfConquest.Client.Battle;
using SongsOfConquest.Common.Entities;
using SongsOfConquest.Common.Map;
using SongsOfConquest.Common.Map.Cache;
using SongsOfConquest.Regions;
using Zenject;

namespace SongsOfConquest.Common.Battle
{
	public class BattleCommonInstaller
	{
		public static void InstallContext(DiContainer subContainer,
			bool includeEditorAssemblies, IMapEntityManifest mapEntityManifest,
			BindingLocation bindingLocation)
		{
			CartographyContextInstaller.Install(subContainer, bindingLocation, ContextIdentifier.Battle, 16);

			// With a null manifest nothing is bound here, so any IMapEntityManifest that the
			// map-entity bindings need has to be resolved from a parent container.
			if (mapEntityManifest != null)
			{
				subContainer.Bind<IMapEntityManifest>().FromInstance(mapEntityManifest).AsSingle();
			}
			MapEntityInstaller.Install(subContainer, bindingLocation);		

			subContainer.BindInterfacesTo<BattleMapProvider>().AsSingle();
			subContainer.BindInterfacesTo<MapManager>().AsSingle();
			subContainer.Install<BattleMapCacheInstaller>();

			// The pathfinder is sized to the default battle map and runs with its cache and square
			// heuristic turned off.
			var pathfinderSettings = new Pathfinder.Settings
			{
				maxDimensions = Constants.Battle.DEFAULT_MAP_SIZE.ToInt2(),
				traversableElevation = 1,
				useCache = false,
				useSquareHeuristic = false
			};
			// The hexagon neighbour set and the settings below are both scoped with
			// WhenInjectedInto, so only Pathfinder's construction receives them, and other types
			// in this container cannot inject them through these bindings.
			subContainer.Bind<Neighbor[]>().FromInstance(Neighbor.Hexagon).AsSingle().WhenInjectedInto<Pathfinder>();
			subContainer.Bind<Pathfinder.Settings>().FromInstance(pathfinderSettings).AsSingle().WhenInjectedInto<Pathfinder>();			
			subContainer.BindInterfacesTo<Pathfinder>().AsSingle();
			subContainer.BindInterfacesAndSelfTo<BattlePathfinderMapCache>().AsSingle().NonLazy();
			subContainer.BindInterfacesAndSelfTo<BattlePathfinderMapCacheHandler>().AsSingle().NonLazy();
			subContainer.BindInterfacesAndSelfTo<BattlePathfinder>().AsSingle().NonLazy();
			// These two helpers can be injected only into BattlePathfinder.
			subContainer.BindInterfacesAndSelfTo<BattlePointsInPath>().AsSingle().WhenInjectedInto<BattlePathfinder>().NonLazy();
			subContainer.BindInterfacesAndSelfTo<BattlePointsWithinReach>().AsSingle().WhenInjectedInto<BattlePathfinder>().NonLazy();

			// Regions
			subContainer.Install<CommonBattleRegionInstaller>();
		}
	}
}
