/*
 * AiInstaller binds this class under its interfaces, only in the AI context.
 */
namespace SongsOfConquest.Common.Ai.Adventure.Analytics
{
    public class AiAnalyticsEvents : IAiAnalyticsEvents
    {
    }
}
