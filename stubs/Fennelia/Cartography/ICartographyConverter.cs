// Stand-in for the studio's own framework (which can't be had here): only the members the project calls.
using Unity.Mathematics;

namespace Fennelia.Cartography
{
    public interface ICartographyConverter
    {
        float3 PointToWorld(int2 point, int elevation);
    }
}
