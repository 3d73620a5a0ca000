// Stand-in for the studio's own framework (which can't be had here): only the members the project calls.
namespace Fennelia.Pathfinding
{
    public interface IPathfinderCacheProvider
    {
    }
}
