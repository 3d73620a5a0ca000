/*
 * Declares the CommonBattleQueueFacade class among the common facades; it has no members.
 */
namespace SongsOfConquest.Common.Battle.Facade
{
    public class CommonBattleQueueFacade
    {
    }
}
