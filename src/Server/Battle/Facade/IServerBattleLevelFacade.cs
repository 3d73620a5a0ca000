/*
 * Declares the IServerBattleLevelFacade interface, without members.
 */
namespace SongsOfConquest.Server.Battle.Facade
{
    public interface IServerBattleLevelFacade
    {
    }
}
