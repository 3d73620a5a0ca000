/*
 * Declares a class implementing ITroopAbilityUtility; it has no members.
 */
namespace SongsOfConquest.Common.Battle
{
    public class TroopAbilityUtility : ITroopAbilityUtility
    {
    }
}
