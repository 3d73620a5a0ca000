// Stand-in for the dependency-injection container (see DiContainer): an installer whose constructor
// takes one parameter.
namespace Zenject
{
    public abstract class Installer<TParam1, TDerived> : InstallerBase where TDerived : Installer<TParam1, TDerived>
    {
        public static void Install(DiContainer container, TParam1 param1)
        {
            ((TDerived)container.Instantiate(typeof(TDerived), param1)).InstallBindings();
        }
    }
}
