/*
 * Exposes, through IClientAdventureFacade, the adventure map entity facade it receives at
 * construction; the reference never changes afterwards.
 */
namespace SongsOfConquest.Client.Gamestate.Facade
{
    public class ClientAdventureFacade : IClientAdventureFacade
    {
        public ClientAdventureFacade(ClientMapEntityFacade mapEntities)
        {
            MapEntities = mapEntities;
        }

        public ClientMapEntityFacade MapEntities { get; }
    }
}
