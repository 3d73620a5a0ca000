/*
 * Generic region manager interface, keyed by a region data type, without members.
 */
namespace SongsOfConquest.Regions
{
    public interface IRegionManager<T>
    {
    }
}
