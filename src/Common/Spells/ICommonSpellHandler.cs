/*
 * Declares the ICommonSpellHandler interface, without members.
 */
namespace SongsOfConquest.Common.Spells
{
    public interface ICommonSpellHandler
    {
    }
}
