/*
 * Logging interface with a single method, which writes warnings.
 */
namespace SongsOfConquest
{
    public interface ILog
    {
        void Warning(string message);
    }
}
