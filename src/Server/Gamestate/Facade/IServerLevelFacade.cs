/*
 * Declares an interface with no members, implemented by the server level facade.
 */
namespace SongsOfConquest.Server.Gamestate.Facade
{
    public interface IServerLevelFacade
    {
    }
}
