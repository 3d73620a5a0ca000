/*
 * Debug switches; DisableBattleAI starts false until it is set.
 */
namespace SongsOfConquest.Client.Settings
{
    public class DebugSettings
    {
        public bool DisableBattleAI { get; set; }
    }
}
