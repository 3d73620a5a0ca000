/*
 * Abstract base for blueprint components, which MapEntityBlueprint stores in one list and looks up
 * by subtype.
 */
namespace SongsOfConquest.Common.Entities
{
    public abstract class ComponentBlueprint
    {
    }
}
