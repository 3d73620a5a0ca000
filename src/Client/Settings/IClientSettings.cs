/*
 * Contract exposing the client's debug settings object, read-only.
 */
namespace SongsOfConquest.Client.Settings
{
    public interface IClientSettings
    {
        DebugSettings Debug { get; }
    }
}
