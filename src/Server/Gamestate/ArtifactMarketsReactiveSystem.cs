/*
 * Stores the order number passed to its constructor; it cannot change afterwards.
 */
namespace SongsOfConquest.Server.Gamestate
{
    public class ArtifactMarketsReactiveSystem
    {
        private readonly int _order;

        public ArtifactMarketsReactiveSystem(int order)
        {
            _order = order;
        }
    }
}
