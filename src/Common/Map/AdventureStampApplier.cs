/*
 * Declares AdventureStampApplier as an implementation of IStampApplier, without members.
 */
namespace SongsOfConquest.Common.Map
{
    public class AdventureStampApplier : IStampApplier
    {
    }
}
