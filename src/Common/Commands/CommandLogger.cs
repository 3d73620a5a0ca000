/*
 * Declares the CommandLogger class in the commands namespace; it has no members.
 */
namespace SongsOfConquest.Common.Commands
{
    public class CommandLogger
    {
    }
}
