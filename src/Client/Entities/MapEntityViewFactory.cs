/*
 * Zenject factory creating a map entity view from an entity id, a ushort blueprint id and a grid
 * position.
 */
using UnityEngine;
using Zenject;

namespace SongsOfConquest.Client.Entities
{
    public class MapEntityViewFactory : PlaceholderFactory<int, ushort, Vector2Int, IMapEntityView>, IMapEntityViewFactory
    {
    }
}
