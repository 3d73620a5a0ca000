/*
 * Zenject installer that binds one shared RegionManager of BattleRegionData under each interface
 * it implements.
 */
using Zenject;

namespace SongsOfConquest.Regions
{
    public class CommonBattleRegionInstaller : Installer<CommonBattleRegionInstaller>
    {
        public override void InstallBindings()
        {
            Container.BindInterfacesTo<RegionManager<BattleRegionData>>().AsSingle();
        }
    }
}
