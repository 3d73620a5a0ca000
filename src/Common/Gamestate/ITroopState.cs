/*
 * Troop view whose members are read-only except Position, which callers can set through the
 * interface.
 */
using UnityEngine;

namespace SongsOfConquest.Common.Gamestate
{
    public interface ITroopState
    {
        int Id { get; }
        int OwnerId { get; }
        int CommanderId { get; }
        int Type { get; }
        int Size { get; }
        int Health { get; }
        int Initiative { get; }
        Vector2Int Position { get; set; }
    }
}
