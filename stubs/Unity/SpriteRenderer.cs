// Stand-in for the game engine (which does not run here): only what the project calls.
namespace UnityEngine
{
    public class SpriteRenderer : Component
    {
        public Material sharedMaterial { get; set; }
        public Color color { get; set; } = new Color(1, 1, 1, 1);
    }
}
