/*
 * Keeps the order number passed to its constructor, fixed from then on.
 */
namespace SongsOfConquest.Server.Gamestate
{
    public class ResearchEnablerReactiveSystem
    {
        private readonly int _order;

        public ResearchEnablerReactiveSystem(int order)
        {
            _order = order;
        }
    }
}
