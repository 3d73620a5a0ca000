// Stand-in for the game engine (which does not run here): only what the project calls.
namespace UnityEngine
{
    public static class Random
    {
        private static readonly System.Random Generator = new System.Random();

        public static float Range(float minInclusive, float maxInclusive)
        {
            return minInclusive + (float)Generator.NextDouble() * (maxInclusive - minInclusive);
        }
    }
}
