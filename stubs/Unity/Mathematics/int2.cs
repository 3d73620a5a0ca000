// Stand-in for the game engine (which does not run here): only what the project calls.
namespace Unity.Mathematics
{
    public struct int2
    {
        public int x, y;

        public int2(int x, int y)
        {
            this.x = x;
            this.y = y;
        }
    }
}
