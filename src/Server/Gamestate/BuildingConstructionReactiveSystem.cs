/*
 * Holds only the integer order passed in when constructed, fixed from then on.
 */
namespace SongsOfConquest.Server.Gamestate
{
    public class BuildingConstructionReactiveSystem
    {
        private readonly int _order;

        public BuildingConstructionReactiveSystem(int order)
        {
            _order = order;
        }
    }
}
