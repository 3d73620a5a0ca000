/*
 * Declares an interface with no members, so implementing it requires nothing.
 */
namespace SongsOfConquest.Server.ServerSystem
{
    public interface ITriggerSystem
    {
    }
}
