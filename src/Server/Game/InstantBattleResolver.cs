/*
 * Declares an empty class with no fields, methods or state.
 */
namespace SongsOfConquest.Server.Game
{
    public class InstantBattleResolver
    {
    }
}
