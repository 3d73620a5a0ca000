// Stand-in for the game engine (which does not run here): only what the project calls.
namespace UnityEngine
{
    public class Material : Object
    {
    }
}
