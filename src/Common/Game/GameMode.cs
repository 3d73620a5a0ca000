/*
 * Selects between an adventure game and a battle-only game.
 */
namespace SongsOfConquest.Common.Game
{
    public enum GameMode
    {
        Adventure,
        BattleOnly
    }
}
