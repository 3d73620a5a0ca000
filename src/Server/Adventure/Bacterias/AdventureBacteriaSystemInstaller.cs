/*
 * Zenject installer that binds one shared BacteriaSystem under each of its interfaces; the battle
 * installer makes the same binding in its own container.
 */
using SongsOfConquest.Server.Bacterias;
using Zenject;

namespace SongsOfConquest.Server.Adventure.Bacterias
{
    public class AdventureBacteriaSystemInstaller : Installer<AdventureBacteriaSystemInstaller>
    {
        public override void InstallBindings()
        {
            Container.BindInterfacesTo<BacteriaSystem>().AsSingle();
        }
    }
}
