// Stand-in for the game engine (which does not run here): only what the project calls.
namespace UnityEngine
{
    public struct Vector2Int
    {
        public int x, y;

        public Vector2Int(int x, int y)
        {
            this.x = x;
            this.y = y;
        }

        public static Vector2Int zero => new Vector2Int(0, 0);

        public override string ToString()
        {
            return $"({x}, {y})";
        }
    }
}
