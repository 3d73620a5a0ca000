/*
 * Declares the BattleOnlyLobbyState class for battle-only play; it has no members.
 */
namespace SongsOfConquest.Common.BattleOnly
{
    public class BattleOnlyLobbyState
    {
    }
}
