/*
 * Looks up blueprints by id and container prefabs by category; MapEntityManifest implements both
 * lookups by linear search.
 */
using UnityEngine;

namespace SongsOfConquest.Common.Entities
{
    public interface IMapEntityManifest
    {
        IMapEntityBlueprint GetBlueprint(ushort id);
        GameObject GetContainerPrefab(MapEntityCategory category);
    }
}
