/*
 * Read-only view of a map entity blueprint, whose component blueprints callers query by type;
 * MapEntityBlueprint answers both queries by scanning its component list.
 */
namespace SongsOfConquest.Common.Entities
{
    public interface IMapEntityBlueprint
    {
        ushort Id { get; }
        MapEntityCategory Category { get; }
        bool IsVisibleInGame { get; }
        string NameKey { get; }
        bool HasComponentBlueprint<T>() where T : ComponentBlueprint;
        T GetComponentBlueprint<T>() where T : ComponentBlueprint;
    }
}
