/*
 * Keeps a log category passed as an int; for example, 3 becomes AbilityHandler, and values outside
 * the enum are stored unchanged.
 */
using SongsOfConquest.Common.Logging;

namespace SongsOfConquest.Server.Battle
{
    public class UpdateBattleQueueReactiveSystem
    {
        private readonly LogCategory _logCategory;

        public UpdateBattleQueueReactiveSystem(int logCategory)
        {
            _logCategory = (LogCategory)logCategory;
        }
    }
}
