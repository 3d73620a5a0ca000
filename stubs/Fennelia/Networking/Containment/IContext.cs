// Stand-in for the studio's own framework (which can't be had here): only the members the project calls.
namespace Fennelia.Networking.Containment
{
    public interface IContext
    {
        T GetInstance<T>();
        T GetInstance<T>(object id);
    }
}
