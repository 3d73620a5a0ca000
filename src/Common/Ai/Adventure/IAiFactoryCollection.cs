/*
 * Interface with no members; AiInstaller binds AiFactoryCollection to it in the AI context.
 */
namespace SongsOfConquest.Common.Ai.Adventure
{
    public interface IAiFactoryCollection
    {
    }
}
