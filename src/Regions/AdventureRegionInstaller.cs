/*
 * Zenject installer that binds one shared RegionManager of AdventureRegionData under each
 * interface it implements.
 */
using Zenject;

namespace SongsOfConquest.Regions
{
    public class AdventureRegionInstaller : Installer<AdventureRegionInstaller>
    {
        public override void InstallBindings()
        {
            Container.BindInterfacesTo<RegionManager<AdventureRegionData>>().AsSingle();
        }
    }
}
