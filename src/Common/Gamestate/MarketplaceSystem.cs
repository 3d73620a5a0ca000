/*
 * Declares MarketplaceSystem as an implementation of IMarketplaceSystem, without members.
 */
namespace SongsOfConquest.Common.Gamestate
{
    public class MarketplaceSystem : IMarketplaceSystem
    {
    }
}
