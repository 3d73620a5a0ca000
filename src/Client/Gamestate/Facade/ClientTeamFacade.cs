/*
 * Declares the ClientTeamFacade class among the adventure facades; it has no members.
 */
namespace SongsOfConquest.Client.Gamestate.Facade
{
    public class ClientTeamFacade
    {
    }
}
