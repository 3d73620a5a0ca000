/*
 * Declares the ICommonLevelFacade interface, without members.
 */
namespace SongsOfConquest.Common.Gamestate.Facade
{
    public interface ICommonLevelFacade
    {
    }
}
