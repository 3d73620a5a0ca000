/*
 * Declares the ClientCommanderFacade class among the adventure facades; it has no members.
 */
namespace SongsOfConquest.Client.Gamestate.Facade
{
    public class ClientCommanderFacade
    {
    }
}
