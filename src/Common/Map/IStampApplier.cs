/*
 * Declares the IStampApplier interface, without members.
 */
namespace SongsOfConquest.Common.Map
{
    public interface IStampApplier
    {
    }
}
