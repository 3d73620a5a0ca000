/*
 * Declares the ServerBattleQueueFacade class, without members or a base type.
 */
namespace SongsOfConquest.Server.Battle.Facade
{
    public class ServerBattleQueueFacade
    {
    }
}
