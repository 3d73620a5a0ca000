/*
 * Declares the HUDActionSignals class for client notifications; it has no members.
 */
namespace SongsOfConquest.Client.Gamestate.Notification
{
    public class HUDActionSignals
    {
    }
}
