/*
 * Declares the SelectionHandler class in the client game state; it has no members.
 */
namespace SongsOfConquest.Client.Gamestate
{
    public class SelectionHandler
    {
    }
}
