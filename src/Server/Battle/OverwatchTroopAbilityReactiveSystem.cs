/*
 * Keeps a log category given as an int; the cast to LogCategory stores an out-of-range value such
 * as 9 without error.
 */
using SongsOfConquest.Common.Logging;

namespace SongsOfConquest.Server.Battle
{
    public class OverwatchTroopAbilityReactiveSystem
    {
        private readonly LogCategory _logCategory;

        public OverwatchTroopAbilityReactiveSystem(int logCategory)
        {
            _logCategory = (LogCategory)logCategory;
        }
    }
}
