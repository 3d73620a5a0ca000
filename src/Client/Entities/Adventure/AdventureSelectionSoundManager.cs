/*
 * Declares the AdventureSelectionSoundManager class for adventure entities; it has no members.
 */
namespace SongsOfConquest.Client.Entities.Adventure
{
    public class AdventureSelectionSoundManager
    {
    }
}
