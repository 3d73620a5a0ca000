// Stand-in for the dependency-injection container (see DiContainer): the base of the installers.
namespace Zenject
{
    public abstract class InstallerBase
    {
        [Inject]
        protected DiContainer Container { get; set; }

        public abstract void InstallBindings();
    }
}
