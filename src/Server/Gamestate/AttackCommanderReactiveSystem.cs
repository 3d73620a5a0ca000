/*
 * Keeps the order number given at construction in a read-only field.
 */
namespace SongsOfConquest.Server.Gamestate
{
    public class AttackCommanderReactiveSystem
    {
        private readonly int _order;

        public AttackCommanderReactiveSystem(int order)
        {
            _order = order;
        }
    }
}
