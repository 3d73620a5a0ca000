/*
 * Declares a class implementing IBacteriaLookup; it has no members.
 */
namespace SongsOfConquest.Common.Bacterias
{
    public class BacteriaLookup : IBacteriaLookup
    {
    }
}
