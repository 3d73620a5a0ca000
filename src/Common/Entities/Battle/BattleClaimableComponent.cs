/*
 * A component blueprint type; a blueprint that holds one makes ServerBattleMapEntityFacade attach
 * claimable data to new states.
 */
namespace SongsOfConquest.Common.Entities.Battle
{
    public class BattleClaimableComponent : ComponentBlueprint
    {
    }
}
