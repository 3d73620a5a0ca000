/*
 * Implements the common level, map and server level contracts, adding no members.
 */
using SongsOfConquest.Common.Gamestate.Facade;
using SongsOfConquest.Common.Map;

namespace SongsOfConquest.Server.Gamestate.Facade
{
    public class ServerLevelFacade : ICommonLevelFacade, IMap, IServerLevelFacade
    {
    }
}
