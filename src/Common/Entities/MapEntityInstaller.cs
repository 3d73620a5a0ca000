/*
 * Zenject installer that binds MapEntityManifestRetriever as one shared instance under each
 * interface it implements, so IMapEntityManifestRetriever resolves to it.
 */
using Fennelia.Cartography;
using Zenject;

namespace SongsOfConquest.Common.Entities
{
    /// <summary>
    /// Binds the retriever over the manifest bound before it.
    /// </summary>
    public class MapEntityInstaller : Installer<BindingLocation, MapEntityInstaller>
    {
        private readonly BindingLocation _bindingLocation;

        public MapEntityInstaller(BindingLocation bindingLocation)
        {
            _bindingLocation = bindingLocation;
        }

        public override void InstallBindings()
        {
            // AsSingle makes every resolver get the same retriever, and Zenject fills its
            // constructor from the container, so resolving it fails if no IMapEntityManifest can
            // be resolved.
            Container.BindInterfacesTo<MapEntityManifestRetriever>().AsSingle();
        }
    }
}
