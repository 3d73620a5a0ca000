// Stand-in for the game engine (which does not run here): only what the project calls.
using UnityEngine;

namespace Unity.Mathematics
{
    public struct float3
    {
        public float x, y, z;

        public float3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static float3 zero => new float3(0, 0, 0);

        public static float3 operator +(float3 a, float3 b) => new float3(a.x + b.x, a.y + b.y, a.z + b.z);

        public static implicit operator Vector3(float3 v) => new Vector3(v.x, v.y, v.z);
    }
}
