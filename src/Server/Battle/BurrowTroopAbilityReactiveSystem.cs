/*
 * Stores its log category, which is passed as an int; the cast accepts any value, so one outside
 * the enum stays unnamed.
 */
using SongsOfConquest.Common.Logging;

namespace SongsOfConquest.Server.Battle
{
    public class BurrowTroopAbilityReactiveSystem
    {
        private readonly LogCategory _logCategory;

        public BurrowTroopAbilityReactiveSystem(int logCategory)
        {
            _logCategory = (LogCategory)logCategory;
        }
    }
}
