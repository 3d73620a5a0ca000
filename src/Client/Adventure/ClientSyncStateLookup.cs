/*
 * Declares the ClientSyncStateLookup class for the client adventure; it has no members.
 */
namespace SongsOfConquest.Client.Adventure
{
    public class ClientSyncStateLookup
    {
    }
}
