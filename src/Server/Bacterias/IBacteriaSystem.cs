/*
 * Declares the IBacteriaSystem interface, without members.
 */
namespace SongsOfConquest.Server.Bacterias
{
    public interface IBacteriaSystem
    {
    }
}
