/*
 * Mutable troop state; ServerBattleTroopFacade fills one in field by field when it copies a troop
 * into a battle under a new id.
 */
using UnityEngine;

namespace SongsOfConquest.Common.Gamestate
{
    public class TroopState : ITroopState
    {
        public int Id { get; set; }
        public int OwnerId { get; set; }
        public int CommanderId { get; set; }
        public int Type { get; set; }
        public int Size { get; set; }
        public int Health { get; set; }
        public int Initiative { get; set; }
        public Vector2Int Position { get; set; }
    }
}
