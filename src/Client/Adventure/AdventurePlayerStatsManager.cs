/*
 * Declares the AdventurePlayerStatsManager class for the client adventure; it has no members.
 */
namespace SongsOfConquest.Client.Adventure
{
    public class AdventurePlayerStatsManager
    {
    }
}
