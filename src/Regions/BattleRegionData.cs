/*
 * Declares the BattleRegionData class, without members or a base type.
 */
namespace SongsOfConquest.Regions
{
    public class BattleRegionData
    {
    }
}
