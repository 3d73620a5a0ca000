/*
 * Keeps the integer order passed to its constructor, fixed after construction.
 */
namespace SongsOfConquest.Server.Gamestate
{
    public class OccupyTownStateReactiveSystem
    {
        private readonly int _order;

        public OccupyTownStateReactiveSystem(int order)
        {
            _order = order;
        }
    }
}
