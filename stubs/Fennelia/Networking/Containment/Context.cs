// Stand-in for the studio's own framework (which can't be had here): only the members the project calls.
using Zenject;

namespace Fennelia.Networking.Containment
{
    public class Context : IContext
    {
        private readonly DiContainer _container;

        public Context(DiContainer container)
        {
            _container = container;
        }

        public T GetInstance<T>()
        {
            return _container.Resolve<T>();
        }

        public T GetInstance<T>(object id)
        {
            return _container.ResolveId<T>(id);
        }
    }
}
