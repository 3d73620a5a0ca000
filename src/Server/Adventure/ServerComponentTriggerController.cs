/*
 * Declares ServerComponentTriggerController as an implementation of
 * IServerComponentTriggerController, without members.
 */
namespace SongsOfConquest.Server.Adventure
{
    public class ServerComponentTriggerController : IServerComponentTriggerController
    {
    }
}
