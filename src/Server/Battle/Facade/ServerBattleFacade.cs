/*
 * Groups the commander, troop and map entity battle facades behind IServerBattleFacade; each
 * facade is injected once through the constructor and exposed through a get-only property, so the
 * grouping never changes.
 */
namespace SongsOfConquest.Server.Battle.Facade
{
    public class ServerBattleFacade : IServerBattleFacade
    {
        public ServerBattleFacade(ServerBattleCommanderFacade commanders, ServerBattleTroopFacade troops, ServerBattleMapEntityFacade mapEntities)
        {
            Commanders = commanders;
            Troops = troops;
            MapEntities = mapEntities;
        }

        public ServerBattleCommanderFacade Commanders { get; }
        public ServerBattleTroopFacade Troops { get; }
        public ServerBattleMapEntityFacade MapEntities { get; }
    }
}
