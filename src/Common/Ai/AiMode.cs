/*
 * AI modes; Off is the enum's default value.
 */
namespace SongsOfConquest.Common.Ai
{
    public enum AiMode
    {
        Off,
        OffForTesting,
        Normal,
        FullAutoBattle
    }
}
