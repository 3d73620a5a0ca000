/*
 * Read-only view of a team: its id, colors, faction index and name, its resources and bacterias,
 * its AI mode and difficulty, and whether it is alive.
 */
using SongsOfConquest.Common.Ai;
using SongsOfConquest.Common.Bacterias;
using SongsOfConquest.Common.Economy;
using System.Collections.Generic;
using UnityEngine;

namespace SongsOfConquest.Common.Gamestate
{
    public interface ITeamState
    {
        int Id { get; }
        Color[] Colors { get; }
        Color Color { get; }
        int FactionIndex { get; }
        string Name { get; }
        ResourceCollection Resources { get; }
        List<BacteriaReference> Bacterias { get; }
        AiMode AiMode { get; }
        int AiDifficulty { get; }
        bool IsAlive { get; }
    }
}
