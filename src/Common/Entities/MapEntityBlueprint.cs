/*
 * Blueprint data for a map entity that holds a list of component blueprints; both generic methods
 * scan that list by runtime type, so an instance of a subclass of T also counts as a match.
 */
using System.Collections.Generic;
using System.Linq;

namespace SongsOfConquest.Common.Entities
{
    public class MapEntityBlueprint : IMapEntityBlueprint
    {
        public ushort Id { get; set; }
        public MapEntityCategory Category { get; set; }
        public bool IsVisibleInGame { get; set; }
        public string NameKey { get; set; }
        public List<ComponentBlueprint> Components { get; set; } = new List<ComponentBlueprint>();

        public bool HasComponentBlueprint<T>() where T : ComponentBlueprint
        {
            // Any() returns true at the first component assignable to T; an empty list gives
            // false.
            return Components.OfType<T>().Any();
        }

        public T GetComponentBlueprint<T>() where T : ComponentBlueprint
        {
            // Returns the first match in list order, or null when nothing matches; a second
            // component of the same type is never returned, and OfType skips null entries.
            return Components.OfType<T>().FirstOrDefault();
        }
    }
}
