/*
 * AiInstaller binds this class as itself, once per AI context.
 */
namespace SongsOfConquest.Common.Ai.Adventure
{
    public class AdventureDecisionInput
    {
    }
}
