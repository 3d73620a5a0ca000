/*
 * Declares a class implementing IAiAdventureDifficultySettings; it has no members.
 */
namespace SongsOfConquest.Common.Ai
{
    public class AiAdventureDifficultySettings : IAiAdventureDifficultySettings
    {
    }
}
