/*
 * Declares the CommonBacteriaFacade class, without members or a base type.
 */
namespace SongsOfConquest.Common.Gamestate.Facade
{
    public class CommonBacteriaFacade
    {
    }
}
