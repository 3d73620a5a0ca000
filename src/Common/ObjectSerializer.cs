/*
 * JSON serializer over System.Text.Json with one shared options object that includes public
 * fields, which structs such as EntitySpawnPointsEntry need because their members are fields, not
 * properties.
 */
using System.Text.Json;

namespace SongsOfConquest.Common
{
    /// <summary>
    /// JSON, fields included.
    /// </summary>
    public class ObjectSerializer : IObjectSerializer
    {
        private static readonly JsonSerializerOptions Options = new JsonSerializerOptions { IncludeFields = true };

        public string Serialize(object value)
        {
            // Serializes by the runtime type rather than by object, so all of the actual type's
            // public members are written.
            return JsonSerializer.Serialize(value, value.GetType(), Options);
        }

        public T Deserialize<T>(string data)
        {
            return JsonSerializer.Deserialize<T>(data, Options);
        }
    }
}
