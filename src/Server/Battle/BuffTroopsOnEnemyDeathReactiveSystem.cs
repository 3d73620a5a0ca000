/*
 * Keeps a log category given as an int and cast to LogCategory; for example, 1 becomes Battle.
 */
using SongsOfConquest.Common.Logging;

namespace SongsOfConquest.Server.Battle
{
    public class BuffTroopsOnEnemyDeathReactiveSystem
    {
        private readonly LogCategory _logCategory;

        public BuffTroopsOnEnemyDeathReactiveSystem(int logCategory)
        {
            _logCategory = (LogCategory)logCategory;
        }
    }
}
