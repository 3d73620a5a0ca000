/*
 * Supplies fresh ids; the battle facades call it once for each state they create.
 */
namespace SongsOfConquest.Common.Gamestate
{
    public interface IUniqueIdProvider
    {
        int GenerateUniqueId();
    }
}
