/*
 * Keeps the last fog status reported; until the first report, Status is Hidden, the enum's
 * default.
 */
using SongsOfConquest.Client.Adventure;

namespace SongsOfConquest.Client.Entities
{
    public class MapEntityFogReporter
    {
        public FogAffectableStatus Status { get; private set; }

        public void ReportFogStatus(FogAffectableStatus status)
        {
            Status = status;
        }
    }
}
