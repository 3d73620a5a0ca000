/*
 * The five resource types that key a ResourceCollection.
 */
namespace SongsOfConquest.Common.Economy
{
    public enum ResourceType
    {
        Gold,
        Wood,
        Stone,
        Crystal,
        Ore
    }
}
