/*
 * Client settings whose Debug object is created once and never replaced.
 */
namespace SongsOfConquest.Client.Settings
{
    public class ClientSettings : IClientSettings
    {
        public DebugSettings Debug { get; } = new DebugSettings();
    }
}
