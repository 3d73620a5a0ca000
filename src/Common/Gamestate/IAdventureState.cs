/*
 * Exposes the adventure's battle list and map entity list; callers add and remove entries on these
 * lists directly.
 */
using SongsOfConquest.Common.Battle.States;
using SongsOfConquest.Common.Entities;
using System.Collections.Generic;

namespace SongsOfConquest.Common.Gamestate
{
    public interface IAdventureState
    {
        List<IBattleState> Battles { get; }
        List<IMapEntityState> MapEntities { get; }
    }
}
