/*
 * Declares the AdventureMapProvider class, without members or a base type.
 */
namespace SongsOfConquest.Common.Map
{
    public class AdventureMapProvider
    {
    }
}
