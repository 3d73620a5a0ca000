/*
 * Declares a class implementing IBattleFinalizer; it has no members.
 */
namespace SongsOfConquest.Common.Battle
{
    public class BattleFinalizer : IBattleFinalizer
    {
    }
}
