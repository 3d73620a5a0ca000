/*
 * Declares the IMarketplaceSystem interface, without members.
 */
namespace SongsOfConquest.Common.Gamestate
{
    public interface IMarketplaceSystem
    {
    }
}
