/*
 * Holds the battle map's default size, 16 by 16, as a shared read-only value.
 */
using UnityEngine;

namespace SongsOfConquest.Common
{
    public static class Constants
    {
        public static class Battle
        {
            public static readonly Vector2Int DEFAULT_MAP_SIZE = new Vector2Int(16, 16);
        }
    }
}
