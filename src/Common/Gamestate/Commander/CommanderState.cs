/*
 * Mutable commander state whose setters sit behind the read-only ICommanderState.
 */
using UnityEngine;

namespace SongsOfConquest.Common.Gamestate.Commander
{
    public class CommanderState : ICommanderState
    {
        public int Id { get; set; }
        public int OwnerId { get; set; }
        public int Level { get; set; }
        public Vector2Int Position { get; set; }
    }
}
