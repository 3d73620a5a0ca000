/*
 * Declares the ServerAutoTriggerController class, without members or a base type.
 */
namespace SongsOfConquest.Server.Adventure
{
    public class ServerAutoTriggerController
    {
    }
}
