/*
 * Concrete map entity state whose component data is an untyped list searched by runtime type; the
 * first object assignable to T wins, and any later object of that type is never returned.
 */
using SongsOfConquest.Common.Bacterias;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace SongsOfConquest.Common.Entities
{
    public class MapEntityState : IMapEntityState
    {
        public int Id { get; set; }
        public ushort BlueprintId { get; set; }
        public Vector2Int Position { get; set; }
        public List<BacteriaReference> Bacterias { get; set; } = new List<BacteriaReference>();
        /// <summary>
        /// The property is get-only, but the list itself is mutable; creators such as
        /// ServerBattleMapEntityFacade add entries after construction.
        /// </summary>
        public List<object> ComponentData { get; } = new List<object>();

        public bool TryGetComponentData<T>(out T data) where T : class
        {
            data = ComponentData.OfType<T>().FirstOrDefault();
            // A false result means that no entry matched; OfType also skips null entries.
            return data != null;
        }

        public T GetComponentData<T>() where T : class
        {
            // The bool result is dropped, so a miss returns null instead of throwing.
            TryGetComponentData(out T data);
            return data;
        }
    }
}
