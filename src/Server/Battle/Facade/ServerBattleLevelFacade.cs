/*
 * One class that serves as the common battle level facade, as a map and as the server battle level
 * facade.
 */
using SongsOfConquest.Common.Battle.Facade;
using SongsOfConquest.Common.Map;

namespace SongsOfConquest.Server.Battle.Facade
{
    public class ServerBattleLevelFacade : ICommonBattleLevelFacade, IMap, IServerBattleLevelFacade
    {
    }
}
