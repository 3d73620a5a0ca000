// Stand-in for the studio's own framework (which can't be had here): only the members the project calls.
using Unity.Mathematics;

namespace Fennelia.Cartography
{
    /// <summary>
    /// One world unit a cell: the cell's x and y become world x and z, and an elevation below zero
    /// stands on the ground.
    /// </summary>
    public class CartographyConverter : ICartographyConverter
    {
        public float3 PointToWorld(int2 point, int elevation)
        {
            return new float3(point.x, elevation < 0 ? 0 : elevation, point.y);
        }
    }
}
