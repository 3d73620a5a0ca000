/*
 * Defines Adventure as the battle id constant 0.
 */
namespace SongsOfConquest.Common.Battle
{
    public static class BattleId
    {
        public const int Adventure = 0;
    }
}
