/*
 * Spawn point types, which MapFormat uses to filter the entries it reads from entity data.
 */
namespace SongsOfConquest.Common.Map
{
    public enum TroopSpawnPointType
    {
        Battle,
        Siege
    }
}
