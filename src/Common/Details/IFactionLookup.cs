/*
 * Interface with no members; FactionLookup implements it.
 */
namespace SongsOfConquest.Common.Details
{
    public interface IFactionLookup
    {
    }
}
