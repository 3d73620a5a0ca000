/*
 * Exposes, through IClientBattleFacade, the battle map entity facade it receives at construction;
 * the reference never changes afterwards.
 */
namespace SongsOfConquest.Client.Battle.Facade
{
    public class ClientBattleFacade : IClientBattleFacade
    {
        public ClientBattleFacade(ClientBattleMapEntityFacade mapEntities)
        {
            MapEntities = mapEntities;
        }

        public ClientBattleMapEntityFacade MapEntities { get; }
    }
}
