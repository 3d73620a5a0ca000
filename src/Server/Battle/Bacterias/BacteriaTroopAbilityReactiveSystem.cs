/*
 * Keeps a log category passed as an int; casting to LogCategory does no range check, so values
 * outside 0 to 3 are stored unchanged.
 */
using SongsOfConquest.Common.Logging;

namespace SongsOfConquest.Server.Battle.Bacterias
{
    public class BacteriaTroopAbilityReactiveSystem
    {
        private readonly LogCategory _logCategory;

        public BacteriaTroopAbilityReactiveSystem(int logCategory)
        {
            _logCategory = (LogCategory)logCategory;
        }
    }
}
