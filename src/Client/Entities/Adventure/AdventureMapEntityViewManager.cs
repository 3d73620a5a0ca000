using SongsOfConquest.Client.Gamestate.Facade;

namespace SongsOfConquest.Client.Entities.Adventure
{
    /// <summary>
    /// Creates a view for every map entity of the adventure.
    /// </summary>
    public class AdventureMapEntityViewManager : IMapEntityViewManager
    {
        public AdventureMapEntityViewManager(IMapEntityViewFactory viewFactory, IClientAdventureFacade adventureFacade)
        {
            foreach (var entity in adventureFacade.MapEntities.All)
            {
                viewFactory.Create(entity.Id, entity.BlueprintId, entity.Position);
            }
        }
    }
}
