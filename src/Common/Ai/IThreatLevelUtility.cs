/*
 * Compares two commander-led armies; ThreatLevelUtility returns enemy strength over own strength,
 * so two equal armies with strength of at least 1 give 1.
 */
using SongsOfConquest.Common.Gamestate;
using SongsOfConquest.Common.Gamestate.Commander;

namespace SongsOfConquest.Common.Ai
{
    public interface IThreatLevelUtility
    {
        float GetThreatLevel(ICommanderState commander, ITroopState[] troops, ICommanderState enemyCommander, ITroopState[] enemyTroops);
    }
}
