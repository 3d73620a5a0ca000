/*
 * Common battle facade interface; IClientBattleFacade extends it with map entities.
 */
namespace SongsOfConquest.Common.Battle.Facade
{
    public interface ICommonBattleFacade
    {
    }
}
