/*
 * Interface with no members; BattleFinalizer implements it.
 */
namespace SongsOfConquest.Common.Battle
{
    public interface IBattleFinalizer
    {
    }
}
