/*
 * Reads the battle state's MapEntityStates on every access, copying nothing: All enumerates that
 * list as it stands when enumerated, and Get returns the first entity with the id, or null when
 * none matches.
 */
using SongsOfConquest.Common.Battle.States;
using SongsOfConquest.Common.Entities;
using System.Collections.Generic;
using System.Linq;

namespace SongsOfConquest.Client.Battle.Facade
{
    public class ClientBattleMapEntityFacade
    {
        private readonly IBattleState _battleState;

        public ClientBattleMapEntityFacade(IBattleState battleState)
        {
            _battleState = battleState;
        }

        public IEnumerable<IMapEntity> All => _battleState.MapEntityStates;

        public IMapEntity Get(int id)
        {
            return _battleState.MapEntityStates.FirstOrDefault(x => x.Id == id);
        }
    }
}
