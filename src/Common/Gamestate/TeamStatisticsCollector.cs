/*
 * Keeps the BindingLocation passed to its constructor in a read-only field and declares no other
 * members.
 */
using Fennelia.Cartography;

namespace SongsOfConquest.Common.Gamestate
{
    public class TeamStatisticsCollector
    {
        private readonly BindingLocation _bindingLocation;

        public TeamStatisticsCollector(BindingLocation bindingLocation)
        {
            _bindingLocation = bindingLocation;
        }
    }
}
