/*
 * Holds only the integer order given at construction, in a read-only field.
 */
namespace SongsOfConquest.Server.Gamestate
{
    public class RazeTownStateReactiveSystem
    {
        private readonly int _order;

        public RazeTownStateReactiveSystem(int order)
        {
            _order = order;
        }
    }
}
