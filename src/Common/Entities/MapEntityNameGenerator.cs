/*
 * Declares the MapEntityNameGenerator class, without members or a base type.
 */
namespace SongsOfConquest.Common.Entities
{
    public class MapEntityNameGenerator
    {
    }
}
