/*
 * Declares the IMap interface, without members.
 */
namespace SongsOfConquest.Common.Map
{
    public interface IMap
    {
    }
}
