using SongsOfConquest.Common.Gamestate;

namespace SongsOfConquest.Server.Battle.Facade
{
    public class ServerBattleTroopFacade
    {
        /// <summary>
        /// A battle copy of the troop under a new id: it keeps its stats and belongs to the battle
        /// commander.
        /// </summary>
        public ITroopState Create(ITroopState troop, int commanderId, IUniqueIdProvider idProvider)
        {
            return new TroopState
            {
                Id = idProvider.GenerateUniqueId(),
                OwnerId = troop.OwnerId,
                CommanderId = commanderId,
                Type = troop.Type,
                Size = troop.Size,
                Health = troop.Health,
                Initiative = troop.Initiative,
                Position = troop.Position
            };
        }
    }
}
