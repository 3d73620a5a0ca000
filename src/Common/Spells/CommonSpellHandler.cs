/*
 * Declares CommonSpellHandler as an implementation of ICommonSpellHandler, without members.
 */
namespace SongsOfConquest.Common.Spells
{
    public class CommonSpellHandler : ICommonSpellHandler
    {
    }
}
