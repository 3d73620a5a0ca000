/*
 * Binds the adventure static map cache and map-entity cache by their interfaces, plus one cache
 * manager resolvable by its interfaces and concrete type.
 */
using Zenject;

namespace SongsOfConquest.Common.Map.Cache
{
	public class AdventureMapCacheInstaller : Installer<AdventureMapCacheInstaller>
	{
		public override void InstallBindings()
		{
			Container.BindInterfacesTo<AdventureStaticMapCache>().AsSingle();
			Container.BindInterfacesTo<AdventureMapEntityCache>().AsSingle();
			Container.BindInterfacesAndSelfTo<AdventureCacheManager>().AsSingle();
		}
	}
}
