/*
 * Immutable map entity record holding grid coordinates, a blueprint id, a name and a data string,
 * all set once by the constructor.
 */
namespace SongsOfConquest.Common.Map
{
    public class MapEntityFormat
    {
        public MapEntityFormat(int x, int y, int id, string name, string data)
        {
            X = x;
            Y = y;
            Id = id;
            Name = name;
            Data = data;
        }

        /// <summary>
        /// X and Y become the entity state's position, and MapFormat adds them to each spawn point
        /// offset; for example, an entity at (5, 2) with an offset of (1, -1) yields a spawn point
        /// at (6, 1).
        /// </summary>
        public int X { get; }
        public int Y { get; }
        public int Id { get; }
        public string Name { get; }
        /// <summary>
        /// Serialized spawn point entries that MapFormat deserializes as an array.
        /// </summary>
        public string Data { get; }
    }
}
