/*
 * Read-only view of a research entry: its scope, type, owner, enabled flag, the two required map
 * entity values and its bacterias.
 */
using SongsOfConquest.Common.Bacterias;
using System.Collections.Generic;

namespace SongsOfConquest.Common.Gamestate
{
    public interface IResearchState
    {
        int Id { get; }
        int Scope { get; }
        int Type { get; }
        int OwnerId { get; }
        bool IsEnabled { get; }
        int RequiredMapEntityId { get; }
        int RequiredMapEntity { get; }
        List<BacteriaReference> Bacterias { get; }
    }
}
