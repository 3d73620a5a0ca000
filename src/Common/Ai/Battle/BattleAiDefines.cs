/*
 * Class with no members; AiInstaller binds the instance it is given.
 */
namespace SongsOfConquest.Common.Ai.Battle
{
    public class BattleAiDefines
    {
    }
}
