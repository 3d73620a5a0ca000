/*
 * Interface with no members; AiAdventureDifficultySettings implements it.
 */
namespace SongsOfConquest.Common.Ai
{
    public interface IAiAdventureDifficultySettings
    {
    }
}
