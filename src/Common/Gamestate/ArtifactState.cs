/*
 * Artifact state whose id and type are fixed by the constructor, while the owner, position index,
 * equipped slot and bacterias can change afterwards.
 */
using SongsOfConquest.Common.Bacterias;
using System.Collections.Generic;

namespace SongsOfConquest.Common.Gamestate
{
    public class ArtifactState : IArtifactState
    {
        public ArtifactState(int id, int type)
        {
            Id = id;
            Type = type;
        }

        public int Id { get; }
        public int Type { get; }
        public int OwnerId { get; set; }
        public int PositionIndex { get; set; }
        public int EquippedInSlot { get; set; }
        /// <summary>
        /// The property is get-only, so the list instance stays the same for the artifact's life,
        /// and entries are added or removed in place.
        /// </summary>
        public List<BacteriaReference> Bacterias { get; } = new List<BacteriaReference>();
    }
}
