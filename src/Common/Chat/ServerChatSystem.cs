/*
 * Declares the ServerChatSystem class in the chat namespace; it has no members.
 */
namespace SongsOfConquest.Common.Chat
{
    public class ServerChatSystem
    {
    }
}
