/*
 * Implements the server adventure facade contract, declaring no members of its own.
 */
namespace SongsOfConquest.Server.Gamestate.Facade
{
    public class ServerAdventureFacade : IServerAdventureFacade
    {
    }
}
