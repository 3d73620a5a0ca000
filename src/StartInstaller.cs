/*
 * Registers seven services as singletons when InstallBindings runs, each under every interface its
 * class implements, so this container and any child container made from it can resolve them by
 * interface.
 */
using Fennelia.Networking.Containment;
using SongsOfConquest.Client.Settings;
using SongsOfConquest.Common;
using SongsOfConquest.Common.Ai;
using SongsOfConquest.Common.Bacterias;
using SongsOfConquest.Common.Details;
using Zenject;

namespace SongsOfConquest
{
    /// <summary>
    /// Binds the project-wide services into the root container, before the server or the client
    /// installers run.
    /// </summary>
    public class StartInstaller : Installer<StartInstaller>
    {
        public override void InstallBindings()
        {
            // BindInterfacesTo leaves the concrete class itself unbound, so code must ask for an
            // interface of ContextManager, not the class.
            Container.BindInterfacesTo<ContextManager>().AsSingle();
            Container.BindInterfacesTo<Log>().AsSingle();
            Container.BindInterfacesTo<ClientSettings>().AsSingle();
            Container.BindInterfacesTo<FactionLookup>().AsSingle();
            Container.BindInterfacesTo<ObjectSerializer>().AsSingle();
            Container.BindInterfacesTo<ThreatLevelUtility>().AsSingle();
            Container.BindInterfacesTo<BacteriaLookup>().AsSingle();
        }
    }
}
