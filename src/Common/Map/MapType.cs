/*
 * Battle map types: a field battle or a siege.
 */
namespace SongsOfConquest.Common.Map
{
    public enum MapType
    {
        Field,
        Siege
    }
}
