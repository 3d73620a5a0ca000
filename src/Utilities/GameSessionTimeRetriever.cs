/*
 * Declares an empty class with no fields, methods or stored state.
 */
namespace SongsOfConquest.Utilities
{
    public class GameSessionTimeRetriever
    {
    }
}
