/*
 * Team state whose id, colors, color, faction index and name are fixed by the constructor, while
 * the AI settings, the alive flag and the bacteria list are settable afterwards.
 */
using SongsOfConquest.Common.Ai;
using SongsOfConquest.Common.Bacterias;
using SongsOfConquest.Common.Economy;
using System.Collections.Generic;
using UnityEngine;

namespace SongsOfConquest.Common.Gamestate
{
    public class TeamState : ITeamState
    {
        public TeamState(int id, Color[] colors, Color color, int factionIndex, string name)
        {
            Id = id;
            // Only the array reference is stored, not a copy, so later changes the caller makes to
            // the array's elements show through Colors.
            Colors = colors;
            Color = color;
            FactionIndex = factionIndex;
            Name = name;
        }

        public int Id { get; }
        public Color[] Colors { get; }
        public Color Color { get; }
        public int FactionIndex { get; }
        public string Name { get; }
        /// <summary>
        /// Created once for each team and get-only, so every read returns the same collection,
        /// which is changed in place.
        /// </summary>
        public ResourceCollection Resources { get; } = new ResourceCollection();
        /// <summary>
        /// This property has no initializer, so it stays null until a caller assigns a list.
        /// </summary>
        public List<BacteriaReference> Bacterias { get; set; }
        public AiMode AiMode { get; set; }
        public int AiDifficulty { get; set; }
        /// <summary>
        /// Starts false, so a new team reads as not alive until a caller sets the flag.
        /// </summary>
        public bool IsAlive { get; set; }
    }
}
