/*
 * Stores its log category, which is passed as an int and cast to LogCategory; the cast never
 * checks the range, so 7 is kept as an unnamed value.
 */
using SongsOfConquest.Common.Logging;

namespace SongsOfConquest.Server.Battle
{
    public class AurasReactiveAndTriggerSystem
    {
        private readonly LogCategory _logCategory;

        public AurasReactiveAndTriggerSystem(int logCategory)
        {
            _logCategory = (LogCategory)logCategory;
        }
    }
}
