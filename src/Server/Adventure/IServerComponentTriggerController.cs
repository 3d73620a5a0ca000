/*
 * Server-side trigger controller interface, which extends ICommonComponentTriggerController
 * without adding members.
 */
using SongsOfConquest.Common.Entities.Adventure;

namespace SongsOfConquest.Server.Adventure
{
    public interface IServerComponentTriggerController : ICommonComponentTriggerController
    {
    }
}
