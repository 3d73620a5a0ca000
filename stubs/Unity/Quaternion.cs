// Stand-in for the game engine (which does not run here): only what the project calls.
namespace UnityEngine
{
    public struct Quaternion
    {
        public float x, y, z, w;

        public static Quaternion identity => new Quaternion { w = 1 };
    }
}
