/*
 * Extends the common battle facade with read access to the battle's map entity facade.
 */
using SongsOfConquest.Client.Battle.Facade;
using SongsOfConquest.Common.Battle.Facade;

namespace SongsOfConquest.Client.Battle
{
    public interface IClientBattleFacade : ICommonBattleFacade
    {
        ClientBattleMapEntityFacade MapEntities { get; }
    }
}
