/*
 * Keeps the adventure state passed to its constructor. InstallBindings builds one validator from
 * that state at once and binds that instance as the container's single
 * IBuildingRequirementValidator, so the container never constructs one itself.
 */
using SongsOfConquest.Common.Gamestate;
using Zenject;

namespace SongsOfConquest.Common.Entities.Adventure
{
    public class BuildingRequirementValidator : IBuildingRequirementValidator
    {
        private readonly IAdventureState _adventureState;

        public BuildingRequirementValidator(IAdventureState adventureState)
        {
            _adventureState = adventureState;
        }

        public static void InstallBindings(DiContainer container, IAdventureState adventureState)
        {
            container.Bind<IBuildingRequirementValidator>().FromInstance(new BuildingRequirementValidator(adventureState)).AsSingle();
        }
    }
}
