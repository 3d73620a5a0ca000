/*
 * Keeps a log category, which arrives as an int and is cast to LogCategory; for example, 0 becomes
 * General.
 */
using SongsOfConquest.Common.Logging;

namespace SongsOfConquest.Server.Battle
{
    public class DestroyBattleMapEntityReactiveSystem
    {
        private readonly LogCategory _logCategory;

        public DestroyBattleMapEntityReactiveSystem(int logCategory)
        {
            _logCategory = (LogCategory)logCategory;
        }
    }
}
