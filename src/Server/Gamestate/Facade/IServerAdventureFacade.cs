/*
 * Extends the common adventure facade contract for the server, adding no members.
 */
using SongsOfConquest.Common.Gamestate.Facade;

namespace SongsOfConquest.Server.Gamestate.Facade
{
    public interface IServerAdventureFacade : ICommonAdventureFacade
    {
    }
}
