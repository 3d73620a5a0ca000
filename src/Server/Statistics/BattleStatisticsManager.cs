/*
 * Implements the battle statistics manager contract, declaring no members itself.
 */
using SongsOfConquest.Common.Statistics;

namespace SongsOfConquest.Server.Statistics
{
    public class BattleStatisticsManager : IBattleStatisticsManager
    {
    }
}
