/*
 * Declares the LobbyState class, without members or a base type.
 */
namespace SongsOfConquest.Common.Lobby
{
    public class LobbyState
    {
    }
}
