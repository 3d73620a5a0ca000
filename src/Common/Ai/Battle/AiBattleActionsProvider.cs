/*
 * Its nested Settings class is what AiInstaller binds as an instance.
 */
namespace SongsOfConquest.Common.Ai.Battle
{
    public class AiBattleActionsProvider
    {
        public class Settings
        {
        }
    }
}
