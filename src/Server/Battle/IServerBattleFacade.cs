/*
 * Server battle facade that adds commander, troop and map entity sub-facades on top of
 * ICommonBattleFacade; ServerBattleFacade implements it.
 */
using SongsOfConquest.Common.Battle.Facade;
using SongsOfConquest.Server.Battle.Facade;

namespace SongsOfConquest.Server.Battle
{
    public interface IServerBattleFacade : ICommonBattleFacade
    {
        ServerBattleCommanderFacade Commanders { get; }
        ServerBattleTroopFacade Troops { get; }
        ServerBattleMapEntityFacade MapEntities { get; }
    }
}
