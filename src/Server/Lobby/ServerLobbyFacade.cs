/*
 * Declares an empty class with no fields, methods or stored state.
 */
namespace SongsOfConquest.Server.Lobby
{
    public class ServerLobbyFacade
    {
    }
}
