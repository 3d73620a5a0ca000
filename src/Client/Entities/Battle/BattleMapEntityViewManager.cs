using SongsOfConquest.Client.Battle;

namespace SongsOfConquest.Client.Entities.Battle
{
    /// <summary>
    /// Creates a view for every map entity of the battle.
    /// </summary>
    public class BattleMapEntityViewManager : IMapEntityViewManager
    {
        public BattleMapEntityViewManager(IMapEntityViewFactory viewFactory, IClientBattleFacade battleFacade)
        {
            foreach (var entity in battleFacade.MapEntities.All)
            {
                viewFactory.Create(entity.Id, entity.BlueprintId, entity.Position);
            }
        }
    }
}
