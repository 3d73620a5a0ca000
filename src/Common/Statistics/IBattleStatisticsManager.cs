/*
 * Declares the IBattleStatisticsManager interface, without members.
 */
namespace SongsOfConquest.Common.Statistics
{
    public interface IBattleStatisticsManager
    {
    }
}
