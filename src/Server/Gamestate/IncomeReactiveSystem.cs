/*
 * Stores the order number given at construction in a read-only field.
 */
namespace SongsOfConquest.Server.Gamestate
{
    public class IncomeReactiveSystem
    {
        private readonly int _order;

        public IncomeReactiveSystem(int order)
        {
            _order = order;
        }
    }
}
