/*
 * Interface with no members; TroopAbilityUtility implements it.
 */
namespace SongsOfConquest.Common.Battle
{
    public interface ITroopAbilityUtility
    {
    }
}
