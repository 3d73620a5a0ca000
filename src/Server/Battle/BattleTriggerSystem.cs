/*
 * Declares BattleTriggerSystem as an implementation of the server's ITriggerSystem, without
 * members.
 */
using SongsOfConquest.Server.ServerSystem;

namespace SongsOfConquest.Server.Battle
{
    public class BattleTriggerSystem : ITriggerSystem
    {
    }
}
