/*
 * Extension method that reports whether a map type is Siege; Field, and any other value, gives
 * false.
 */
namespace SongsOfConquest.Common.Map
{
    public static class MapTypeExtensions
    {
        public static bool IsSiege(this MapType type)
        {
            return type == MapType.Siege;
        }
    }
}
