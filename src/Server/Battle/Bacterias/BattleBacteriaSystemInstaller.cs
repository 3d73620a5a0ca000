/*
 * Zenject installer that binds one shared BacteriaSystem under each of its interfaces; the
 * adventure installer makes the same binding in its own container.
 */
using SongsOfConquest.Server.Bacterias;
using Zenject;

namespace SongsOfConquest.Server.Battle.Bacterias
{
    public class BattleBacteriaSystemInstaller : Installer<BattleBacteriaSystemInstaller>
    {
        public override void InstallBindings()
        {
            Container.BindInterfacesTo<BacteriaSystem>().AsSingle();
        }
    }
}
