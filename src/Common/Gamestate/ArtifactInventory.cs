/*
 * Declares ArtifactInventory as an implementation of IArtifactInventory, without members.
 */
namespace SongsOfConquest.Common.Gamestate
{
    public class ArtifactInventory : IArtifactInventory
    {
    }
}
