/*
 * Blueprint and container prefab lists, each with a linear lookup; both lookups return the first
 * match in list order, so an entry with a duplicate id or category hides any later one, and a miss
 * returns null.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace SongsOfConquest.Common.Entities
{
    /// <summary>
    /// Asset data: the blueprints, and a container prefab for each category that has one.
    /// </summary>
    public class MapEntityManifest : IMapEntityManifest
    {
        public List<MapEntityBlueprint> Blueprints { get; set; } = new List<MapEntityBlueprint>();
        public List<ContainerPrefab> ContainerPrefabs { get; set; } = new List<ContainerPrefab>();

        public IMapEntityBlueprint GetBlueprint(ushort id)
        {
            // Scans the whole list on each call; with no blueprint of that id the result is null.
            return Blueprints.FirstOrDefault(x => x.Id == id);
        }

        public GameObject GetContainerPrefab(MapEntityCategory category)
        {
            // The null-conditional gives null both when no entry has the category and when the
            // matching entry's Prefab is unset.
            return ContainerPrefabs.FirstOrDefault(x => x.Category == category)?.Prefab;
        }

        /// <summary>
        /// Pairs a category with the prefab that GetContainerPrefab returns for it.
        /// </summary>
        public class ContainerPrefab
        {
            public MapEntityCategory Category { get; set; }
            public GameObject Prefab { get; set; }
        }
    }
}
