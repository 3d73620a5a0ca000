/*
 * Categories of map entity, which MapEntityManifest uses as the key for its container prefabs.
 */
namespace SongsOfConquest.Common.Entities
{
    public enum MapEntityCategory
    {
        Building,
        Pickup,
        UI
    }
}
