/*
 * Interface with no members; BacteriaLookup implements it and InitiativeSort accepts one.
 */
namespace SongsOfConquest.Common.Bacterias
{
    public interface IBacteriaLookup
    {
    }
}
