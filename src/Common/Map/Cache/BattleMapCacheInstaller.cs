/*
 * Binds the battle static map cache, map-entity cache and cache manager as one instance each,
 * resolvable by both their interfaces and their concrete types.
 */
using Zenject;

namespace SongsOfConquest.Common.Map.Cache
{
	public class BattleMapCacheInstaller : Installer<BattleMapCacheInstaller>
	{
		public override void InstallBindings()
		{
			Container.BindInterfacesAndSelfTo<BattleStaticMapCache>().AsSingle();
			Container.BindInterfacesAndSelfTo<BattleMapEntityCache>().AsSingle();
			Container.BindInterfacesAndSelfTo<BattleCacheManager>().AsSingle();
		}
	}
}
