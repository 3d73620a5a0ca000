using SongsOfConquest.Common.Entities;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace SongsOfConquest.Common.Map
{
    public class MapFormat
    {
        public MapMetadata Metadata { get; set; } = new MapMetadata();
        public MapContents Contents { get; set; } = new MapContents();

        /// <summary>
        /// The spawn points of that type of every map entity of the blueprint, in map order, read from
        /// the entity's data and placed relative to the entity.
        /// </summary>
        public IEnumerable<EntitySpawnPointsEntry> GetEntitySpawnPoints(IObjectSerializer serializer, IMapEntityBlueprint blueprint, TroopSpawnPointType type)
        {
            return Contents.MapEntities
                .Where(entity => entity.Id == blueprint.Id)
                .SelectMany(entity => serializer.Deserialize<EntitySpawnPointsEntry[]>(entity.Data)
                    .Where(entry => entry.type == type)
                    .Select(entry => new EntitySpawnPointsEntry
                    {
                        Point = new Vector2Int(entity.X + entry.Point.x, entity.Y + entry.Point.y),
                        type = entry.type
                    }));
        }

        public class MapMetadata
        {
            public string Name { get; set; }
            public MapType Type { get; set; }
        }

        public class MapContents
        {
            public List<MapEntityFormat> MapEntities { get; set; } = new List<MapEntityFormat>();
        }
    }
}
