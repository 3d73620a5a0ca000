/*
 * Pairs a troop id with the id of the spawn point it is placed at.
 */
namespace SongsOfConquest.Common.Battle
{
    public class BattleTroopPlacementDefinition
    {
        public int TroopId { get; set; }
        public int SpawnpointId { get; set; }
    }
}
