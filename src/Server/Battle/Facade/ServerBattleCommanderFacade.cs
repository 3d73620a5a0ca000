/*
 * Copies a commander for a battle under a fresh id from the provider, keeping its owner, level and
 * position.
 */
using SongsOfConquest.Common.Gamestate;
using SongsOfConquest.Common.Gamestate.Commander;

namespace SongsOfConquest.Server.Battle.Facade
{
    public class ServerBattleCommanderFacade
    {
        /// <summary>
        /// A battle copy of the commander under a new id.
        /// </summary>
        public ICommanderState Create(ICommanderState commander, IUniqueIdProvider idProvider)
        {
            // Any CommanderState member not set here keeps its default rather than the source
            // commander's value.
            return new CommanderState
            {
                Id = idProvider.GenerateUniqueId(),
                OwnerId = commander.OwnerId,
                Level = commander.Level,
                Position = commander.Position
            };
        }
    }
}
