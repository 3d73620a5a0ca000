/*
 * Declares a class implementing IFactionLookup; it has no members.
 */
namespace SongsOfConquest.Common.Details
{
    public class FactionLookup : IFactionLookup
    {
    }
}
