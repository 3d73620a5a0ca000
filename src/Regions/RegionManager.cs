/*
 * Generic implementation of IRegionManager; the region installers bind it once for each region
 * data type.
 */
namespace SongsOfConquest.Regions
{
    public class RegionManager<T> : IRegionManager<T>
    {
    }
}
