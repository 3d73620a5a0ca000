/*
 * Declares the AdventureRegionData class, without members or a base type.
 */
namespace SongsOfConquest.Regions
{
    public class AdventureRegionData
    {
    }
}
