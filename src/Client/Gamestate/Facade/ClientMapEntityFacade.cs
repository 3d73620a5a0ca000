/*
 * Reads the adventure state's MapEntities on every access, copying nothing: All enumerates that
 * collection as it stands when enumerated, and Get returns the first entity with the id, or null
 * when none matches.
 */
using SongsOfConquest.Common.Entities;
using SongsOfConquest.Common.Gamestate;
using System.Collections.Generic;
using System.Linq;

namespace SongsOfConquest.Client.Gamestate.Facade
{
    public class ClientMapEntityFacade
    {
        private readonly IAdventureState _adventureState;

        public ClientMapEntityFacade(IAdventureState adventureState)
        {
            _adventureState = adventureState;
        }

        public IEnumerable<IMapEntity> All => _adventureState.MapEntities;

        public IMapEntity Get(int id)
        {
            return _adventureState.MapEntities.FirstOrDefault(x => x.Id == id);
        }
    }
}
