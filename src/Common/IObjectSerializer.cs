/*
 * Converts objects to and from strings; MapFormat uses it to read spawn points from entity data.
 */
namespace SongsOfConquest.Common
{
    public interface IObjectSerializer
    {
        string Serialize(object value);
        T Deserialize<T>(string data);
    }
}
