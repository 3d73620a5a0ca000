/*
 * Interface with no members; AiAnalyticsEvents implements it.
 */
namespace SongsOfConquest.Common.Ai.Adventure.Analytics
{
    public interface IAiAnalyticsEvents
    {
    }
}
