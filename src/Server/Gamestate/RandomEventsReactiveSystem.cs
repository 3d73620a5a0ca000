/*
 * Stores the order number passed in when constructed; it cannot change afterwards.
 */
namespace SongsOfConquest.Server.Gamestate
{
    public class RandomEventsReactiveSystem
    {
        private readonly int _order;

        public RandomEventsReactiveSystem(int order)
        {
            _order = order;
        }
    }
}
