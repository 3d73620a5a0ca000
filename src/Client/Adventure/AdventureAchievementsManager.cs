/*
 * Declares the AdventureAchievementsManager class for the client adventure; it has no members.
 */
namespace SongsOfConquest.Client.Adventure
{
    public class AdventureAchievementsManager
    {
    }
}
