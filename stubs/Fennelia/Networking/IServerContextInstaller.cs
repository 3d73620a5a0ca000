// Stand-in for the studio's own framework (which can't be had here): only the members the project calls.
using Zenject;

namespace Fennelia.Networking
{
    /// <summary>
    /// The server framework calls Install on the container of a match.
    /// </summary>
    public interface IServerContextInstaller
    {
        void Install(DiContainer container, bool isEditor);
    }
}
