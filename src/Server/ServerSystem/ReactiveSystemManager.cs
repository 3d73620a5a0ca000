/*
 * Declares an empty class; it holds no fields, methods or state.
 */
namespace SongsOfConquest.Server.ServerSystem
{
    public class ReactiveSystemManager
    {
    }
}
