/*
 * Declares the IArtifactInventory interface, without members.
 */
namespace SongsOfConquest.Common.Gamestate
{
    public interface IArtifactInventory
    {
    }
}
