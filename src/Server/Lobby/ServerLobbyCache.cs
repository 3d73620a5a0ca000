/*
 * Declares an empty class; it holds no fields, methods or state.
 */
namespace SongsOfConquest.Server.Lobby
{
    public class ServerLobbyCache
    {
    }
}
