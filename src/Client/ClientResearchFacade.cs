/*
 * Declares the ClientResearchFacade class in the client namespace; it has no members.
 */
namespace SongsOfConquest.Client
{
    public class ClientResearchFacade
    {
    }
}
