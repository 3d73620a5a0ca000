/*
 * Stores its log category, which arrives as an int and is cast to LogCategory; for example, 2
 * becomes BattleAuras.
 */
using SongsOfConquest.Common.Logging;

namespace SongsOfConquest.Server.Battle
{
    public class SongTroopAbilityReactiveSystem
    {
        private readonly LogCategory _logCategory;

        public SongTroopAbilityReactiveSystem(int logCategory)
        {
            _logCategory = (LogCategory)logCategory;
        }
    }
}
