/*
 * Declares the ZoneOfControlTriggerSystem class, without members or a base type.
 */
namespace SongsOfConquest.Server.Battle
{
    public class ZoneOfControlTriggerSystem
    {
    }
}
