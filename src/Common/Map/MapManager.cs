/*
 * Declares the MapManager class, without members or a base type.
 */
namespace SongsOfConquest.Common.Map
{
    public class MapManager
    {
    }
}
