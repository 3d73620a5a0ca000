/*
 * Extends the common adventure facade with read access to the adventure's map entity facade.
 */
using SongsOfConquest.Common.Gamestate.Facade;

namespace SongsOfConquest.Client.Gamestate.Facade
{
    public interface IClientAdventureFacade : ICommonAdventureFacade
    {
        ClientMapEntityFacade MapEntities { get; }
    }
}
