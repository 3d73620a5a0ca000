/*
 * Class with no members; battle states keep a list of the attacker's.
 */
namespace SongsOfConquest.Common.Battle
{
    public class PostBattleAction
    {
    }
}
