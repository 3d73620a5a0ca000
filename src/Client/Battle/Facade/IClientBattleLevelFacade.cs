/*
 * Interface with no members, implemented by ClientBattleLevelFacade.
 */
namespace SongsOfConquest.Client.Battle.Facade
{
    public interface IClientBattleLevelFacade
    {
    }
}
