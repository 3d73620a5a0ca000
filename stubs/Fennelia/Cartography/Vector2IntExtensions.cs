// Stand-in for the studio's own framework (which can't be had here): only the members the project calls.
using Unity.Mathematics;
using UnityEngine;

namespace Fennelia.Cartography
{
    public static class Vector2IntExtensions
    {
        public static int2 ToInt2(this Vector2Int vector)
        {
            return new int2(vector.x, vector.y);
        }
    }
}
