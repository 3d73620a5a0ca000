/*
 * Read-only identity of a map entity: its instance id, its blueprint id and its grid position.
 */
using UnityEngine;

namespace SongsOfConquest.Common.Entities
{
    public interface IMapEntity
    {
        int Id { get; }
        ushort BlueprintId { get; }
        Vector2Int Position { get; }
    }
}
