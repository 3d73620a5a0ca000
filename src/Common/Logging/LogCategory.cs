/*
 * Log categories; the battle reactive systems take a category as an int and cast it to this enum.
 */
namespace SongsOfConquest.Common.Logging
{
    public enum LogCategory
    {
        General,
        Battle,
        BattleAuras,
        AbilityHandler
    }
}
