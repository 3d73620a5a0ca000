/*
 * Declares the IBuildingRequirementValidator interface, which lists no members for implementers to
 * supply.
 */
namespace SongsOfConquest.Common.Entities.Adventure
{
    public interface IBuildingRequirementValidator
    {
    }
}
