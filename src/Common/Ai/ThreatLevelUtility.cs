using SongsOfConquest.Common.Gamestate;
using SongsOfConquest.Common.Gamestate.Commander;
using System;
using System.Linq;

namespace SongsOfConquest.Common.Ai
{
    public class ThreatLevelUtility : IThreatLevelUtility
    {
        /// <summary>
        /// The enemy army's strength over the own army's: above one the enemy is the stronger.
        /// </summary>
        public float GetThreatLevel(ICommanderState commander, ITroopState[] troops, ICommanderState enemyCommander, ITroopState[] enemyTroops)
        {
            return GetStrength(enemyCommander, enemyTroops) / Math.Max(GetStrength(commander, troops), 1f);
        }

        /// <summary>
        /// The troops' total health, raised a tenth for each level of their commander.
        /// </summary>
        private static float GetStrength(ICommanderState commander, ITroopState[] troops)
        {
            return troops.Sum(x => x.Size * x.Health) * (1 + commander.Level / 10f);
        }
    }
}
