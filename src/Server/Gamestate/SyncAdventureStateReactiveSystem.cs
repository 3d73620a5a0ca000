/*
 * Stores the integer order given at construction; it cannot change afterwards.
 */
namespace SongsOfConquest.Server.Gamestate
{
    public class SyncAdventureStateReactiveSystem
    {
        private readonly int _order;

        public SyncAdventureStateReactiveSystem(int order)
        {
            _order = order;
        }
    }
}
