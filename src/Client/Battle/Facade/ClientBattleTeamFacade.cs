/*
 * Declares the ClientBattleTeamFacade class among the battle facades; it has no members.
 */
namespace SongsOfConquest.Client.Battle.Facade
{
    public class ClientBattleTeamFacade
    {
    }
}
