/*
 * Declares the AdventureTurnManager class, without members or a base type.
 */
namespace SongsOfConquest.Common.Gamestate.Global
{
    public class AdventureTurnManager
    {
    }
}
