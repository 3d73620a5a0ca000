/*
 * Declares the ClientArtifactFacade class in the client namespace; it has no members.
 */
namespace SongsOfConquest.Client
{
    public class ClientArtifactFacade
    {
    }
}
