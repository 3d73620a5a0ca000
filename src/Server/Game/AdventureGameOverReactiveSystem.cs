/*
 * Stores an order value and the win and lose condition evaluators passed to its constructor, each
 * in a read-only field, and declares no other members.
 */
namespace SongsOfConquest.Server.Game
{
    public class AdventureGameOverReactiveSystem
    {
        private readonly int _order;
        private readonly WinConditionEvaluator _winConditionEvaluator;
        private readonly LoseConditionEvaluator _loseConditionEvaluator;

        public AdventureGameOverReactiveSystem(int order, WinConditionEvaluator winConditionEvaluator, LoseConditionEvaluator loseConditionEvaluator)
        {
            _order = order;
            _winConditionEvaluator = winConditionEvaluator;
            _loseConditionEvaluator = loseConditionEvaluator;
        }
    }
}
