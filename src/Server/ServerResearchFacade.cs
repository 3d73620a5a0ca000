/*
 * Declares an empty class with no fields, methods or stored state.
 */
namespace SongsOfConquest.Server
{
    public class ServerResearchFacade
    {
    }
}
