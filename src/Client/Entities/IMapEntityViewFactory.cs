/*
 * Zenject factory contract turning an entity id, a ushort blueprint id and a grid position into a
 * map entity view.
 */
using UnityEngine;
using Zenject;

namespace SongsOfConquest.Client.Entities
{
    public interface IMapEntityViewFactory : IFactory<int, ushort, Vector2Int, IMapEntityView>
    {
    }
}
