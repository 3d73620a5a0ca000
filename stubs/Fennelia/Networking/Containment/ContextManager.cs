// Stand-in for the studio's own framework (which can't be had here): only the members the project calls.
using System;
using Zenject;

namespace Fennelia.Networking.Containment
{
    public class ContextManager : IContextManager
    {
        /// <summary>
        /// Makes a child container of the parent, runs the install on it and creates its NonLazy
        /// bindings.
        /// </summary>
        public IContext InstallContext(string name, DiContainer parent, Action<DiContainer> install)
        {
            var container = parent.CreateSubContainer();
            install(container);
            container.ResolveRoots();
            return new Context(container);
        }
    }
}
