/*
 * Research state whose id, scope and type are fixed by the constructor; the owner, enabled flag
 * and required map entity values are settable and start at their default values.
 */
using SongsOfConquest.Common.Bacterias;
using System.Collections.Generic;

namespace SongsOfConquest.Common.Gamestate
{
    public class ResearchState : IResearchState
    {
        public ResearchState(int id, int scope, int type)
        {
            Id = id;
            Scope = scope;
            Type = type;
        }

        public int Id { get; }
        public int Scope { get; }
        public int Type { get; }
        public int OwnerId { get; set; }
        /// <summary>
        /// Starts false, so a new research entry stays disabled until a caller enables it.
        /// </summary>
        public bool IsEnabled { get; set; }
        public int RequiredMapEntityId { get; set; }
        public int RequiredMapEntity { get; set; }
        /// <summary>
        /// The property is get-only, so the list instance never changes; entries are edited in
        /// place.
        /// </summary>
        public List<BacteriaReference> Bacterias { get; } = new List<BacteriaReference>();
    }
}
