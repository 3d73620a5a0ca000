/*
 * Declares CommonComponentTriggerController as an implementation of
 * ICommonComponentTriggerController, with no members of its own.
 */
namespace SongsOfConquest.Common.Entities.Adventure
{
    public class CommonComponentTriggerController : ICommonComponentTriggerController
    {
    }
}
