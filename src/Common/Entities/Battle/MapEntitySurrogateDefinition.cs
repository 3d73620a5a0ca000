/*
 * Holds a list of bacteria references for a surrogate definition; the list is created empty with
 * each instance, so it is never null until a caller replaces it.
 */
using SongsOfConquest.Common.Bacterias;
using System.Collections.Generic;

namespace SongsOfConquest.Common.Entities.Battle
{
    public class MapEntitySurrogateDefinition
    {
        public List<BacteriaReference> Bacterias { get; set; } = new List<BacteriaReference>();
    }
}
