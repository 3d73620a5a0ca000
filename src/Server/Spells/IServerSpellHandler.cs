/*
 * Extends the common spell handler contract, adding no server-only members.
 */
using SongsOfConquest.Common.Spells;

namespace SongsOfConquest.Server.Spells
{
    public interface IServerSpellHandler : ICommonSpellHandler
    {
    }
}
