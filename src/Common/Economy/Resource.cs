/*
 * Mutable amount of one resource, starting at zero.
 */
namespace SongsOfConquest.Common.Economy
{
    public class Resource
    {
        public int Amount { get; set; }
    }
}
