/*
 * Builds and orders the battle turn queue: CreateQueue passes its troops through, and
 * InitiativeSort orders a given queue by initiative and then by side.
 */
using SongsOfConquest.Common.Bacterias;
using SongsOfConquest.Common.Battle.Facade;
using SongsOfConquest.Common.Gamestate;
using System.Collections.Generic;
using System.Linq;

namespace SongsOfConquest.Common.Battle
{
    public static class BattleQueueUtilities
    {
        public static IEnumerable<ITroopState> CreateQueue(IEnumerable<ITroopState> troops)
        {
            // Returns the input sequence itself, neither copied nor sorted.
            return troops;
        }

        /// <summary>
        /// Highest initiative first; on a tie the attacker's troop goes ahead.
        /// </summary>
        public static IEnumerable<ITroopState> InitiativeSort(IEnumerable<ITroopState> troops, IEnumerable<ITroopState> queue,
            int attackingTeamId, int defendingTeamId, IBacteriaLookup bacteriaLookup, ICommonBattleFacade battleFacade)
        {
            // Deferred and stable: troops equal on both keys keep their queue order. E.g.
            // initiatives 6 (defender), 4, 6 (attacker) come out as attacker 6, defender 6, then
            // 4.
            return queue.OrderByDescending(x => x.Initiative).ThenBy(x => x.OwnerId == attackingTeamId ? 0 : 1);
        }
    }
}
