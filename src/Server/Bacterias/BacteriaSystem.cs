/*
 * Declares BacteriaSystem as an implementation of IBacteriaSystem; both bacteria installers bind
 * it.
 */
namespace SongsOfConquest.Server.Bacterias
{
    public class BacteriaSystem : IBacteriaSystem
    {
    }
}
