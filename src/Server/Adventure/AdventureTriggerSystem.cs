/*
 * Declares AdventureTriggerSystem as an implementation of the server's ITriggerSystem, without
 * members.
 */
using SongsOfConquest.Server.ServerSystem;

namespace SongsOfConquest.Server.Adventure
{
    public class AdventureTriggerSystem : ITriggerSystem
    {
    }
}
