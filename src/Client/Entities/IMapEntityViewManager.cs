/*
 * Interface with no members, implemented by both the adventure and battle view managers.
 */
namespace SongsOfConquest.Client.Entities
{
    public interface IMapEntityViewManager
    {
    }
}
