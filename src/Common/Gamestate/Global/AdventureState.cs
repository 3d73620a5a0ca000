/*
 * Adventure state that holds the lists of battles and map entities; both lists are created with
 * the object and are get-only, so callers change their contents, never the references.
 */
using SongsOfConquest.Common.Battle.States;
using SongsOfConquest.Common.Entities;
using SongsOfConquest.Common.Gamestate;
using System.Collections.Generic;

namespace SongsOfConquest.Common.Gamestate.Global
{
    public class AdventureState : IAdventureState
    {
        public List<IBattleState> Battles { get; } = new List<IBattleState>();
        public List<IMapEntityState> MapEntities { get; } = new List<IMapEntityState>();
    }
}
