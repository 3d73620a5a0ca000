/*
 * Implements the server spell handler contract, declaring no members of its own.
 */
namespace SongsOfConquest.Server.Spells
{
    public class ServerSpellHandler : IServerSpellHandler
    {
    }
}
