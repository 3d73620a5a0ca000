/*
 * A spawn point offset and its type; MapFormat reads arrays of these from entity data and shifts
 * each offset by the entity's coordinates.
 */
using UnityEngine;

namespace SongsOfConquest.Common.Map
{
    public struct EntitySpawnPointsEntry
    {
        public Vector2Int Point;
        public TroopSpawnPointType type;
    }
}
