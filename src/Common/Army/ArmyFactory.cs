/*
 * Declares the ArmyFactory class in the army namespace; it has no members.
 */
namespace SongsOfConquest.Common.Army
{
    public class ArmyFactory
    {
    }
}
