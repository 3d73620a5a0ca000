/*
 * Interface with no members, implemented by ClientLevelFacade.
 */
namespace SongsOfConquest.Client.Gamestate.Facade
{
    public interface IClientLevelFacade
    {
    }
}
