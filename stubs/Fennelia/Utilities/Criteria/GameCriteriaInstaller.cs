// Stand-in for the studio's own framework (which can't be had here): only the members the project calls.
using Zenject;

namespace Fennelia.Utilities.Criteria
{
    public static class GameCriteriaInstaller
    {
        public static void Install(DiContainer container)
        {
            container.BindInterfacesTo<GameCriteriaVariableManager>().AsSingle();
        }
    }
}
