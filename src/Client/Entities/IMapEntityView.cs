/*
 * Interface with no members, implemented by MapEntityViewBehavior and produced by the view
 * factory.
 */
namespace SongsOfConquest.Client.Entities
{
    public interface IMapEntityView
    {
    }
}
