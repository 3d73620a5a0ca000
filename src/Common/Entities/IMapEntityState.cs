/*
 * Mutable state of a map entity, adding bacterias and typed component data to its identity; data
 * is fetched either by try-get or by a plain get.
 */
using SongsOfConquest.Common.Bacterias;
using System.Collections.Generic;

namespace SongsOfConquest.Common.Entities
{
    public interface IMapEntityState : IMapEntity
    {
        List<BacteriaReference> Bacterias { get; set; }
        bool TryGetComponentData<T>(out T data) where T : class;
        T GetComponentData<T>() where T : class;
    }
}
