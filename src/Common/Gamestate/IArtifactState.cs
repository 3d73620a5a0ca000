/*
 * Read-only view of an artifact; ArtifactState fixes the id and type at construction and lets the
 * other values change.
 */
using SongsOfConquest.Common.Bacterias;
using System.Collections.Generic;

namespace SongsOfConquest.Common.Gamestate
{
    public interface IArtifactState
    {
        int Id { get; }
        int Type { get; }
        int OwnerId { get; }
        int PositionIndex { get; }
        int EquippedInSlot { get; }
        List<BacteriaReference> Bacterias { get; }
    }
}
