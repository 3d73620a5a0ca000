/*
 * Declares the AdventureTurnTimerManager class, without members or a base type.
 */
namespace SongsOfConquest.Server
{
    public class AdventureTurnTimerManager
    {
    }
}
