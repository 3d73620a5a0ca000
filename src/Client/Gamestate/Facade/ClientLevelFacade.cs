/*
 * Declares a class implementing ICommonLevelFacade, IMap and IClientLevelFacade, without members.
 */
using SongsOfConquest.Common.Gamestate.Facade;
using SongsOfConquest.Common.Map;

namespace SongsOfConquest.Client.Gamestate.Facade
{
    public class ClientLevelFacade : ICommonLevelFacade, IMap, IClientLevelFacade
    {
    }
}
