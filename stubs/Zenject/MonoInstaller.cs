// Stand-in for the dependency-injection container (see DiContainer): an installer that is a
// component in a scene.
using UnityEngine;

namespace Zenject
{
    public abstract class MonoInstaller<TDerived> : MonoBehaviour where TDerived : MonoInstaller<TDerived>
    {
        [Inject]
        protected DiContainer Container { get; set; }

        public abstract void InstallBindings();
    }
}
