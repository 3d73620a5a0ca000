/*
 * Declares the AiChatBot class, without members or a base type.
 */
namespace SongsOfConquest.Server.Ai
{
    public class AiChatBot
    {
    }
}
