// Stand-in for the studio's own framework (which can't be had here): only the members the project calls.
using System;
using Zenject;

namespace Fennelia.Networking.Containment
{
    public interface IContextManager
    {
        IContext InstallContext(string name, DiContainer parent, Action<DiContainer> install);
    }
}
