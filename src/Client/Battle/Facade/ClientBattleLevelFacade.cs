/*
 * Declares a class implementing ICommonBattleLevelFacade, IMap and IClientBattleLevelFacade; it
 * adds no members.
 */
using SongsOfConquest.Common.Battle.Facade;
using SongsOfConquest.Common.Map;

namespace SongsOfConquest.Client.Battle.Facade
{
    public class ClientBattleLevelFacade : ICommonBattleLevelFacade, IMap, IClientBattleLevelFacade
    {
    }
}
