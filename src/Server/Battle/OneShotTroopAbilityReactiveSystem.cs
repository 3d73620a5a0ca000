/*
 * Stores its log category, which is passed as an int; the enum cast does no range check, so any
 * int is kept.
 */
using SongsOfConquest.Common.Logging;

namespace SongsOfConquest.Server.Battle
{
    public class OneShotTroopAbilityReactiveSystem
    {
        private readonly LogCategory _logCategory;

        public OneShotTroopAbilityReactiveSystem(int logCategory)
        {
            _logCategory = (LogCategory)logCategory;
        }
    }
}
