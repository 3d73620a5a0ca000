/*
 * The two battle modes, Manual and Instant; Manual is the default value.
 */
namespace SongsOfConquest.Common.Battle
{
    public enum BattleMode
    {
        Manual,
        Instant
    }
}
