// Stand-in for the dependency-injection container (see DiContainer): an installer without parameters.
namespace Zenject
{
    public abstract class Installer<TDerived> : InstallerBase where TDerived : Installer<TDerived>
    {
        public static void Install(DiContainer container)
        {
            container.Install<TDerived>();
        }
    }
}
