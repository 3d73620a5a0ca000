/*
 * Declares the ObjectiveSystem class, without members or a base type.
 */
namespace SongsOfConquest.Common.Objectives
{
    public class ObjectiveSystem
    {
    }
}
