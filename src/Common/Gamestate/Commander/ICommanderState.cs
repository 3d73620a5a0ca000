/*
 * Read-only view of a commander: its id, owner, level and grid position.
 */
using UnityEngine;

namespace SongsOfConquest.Common.Gamestate.Commander
{
    public interface ICommanderState
    {
        int Id { get; }
        int OwnerId { get; }
        int Level { get; }
        Vector2Int Position { get; }
    }
}
