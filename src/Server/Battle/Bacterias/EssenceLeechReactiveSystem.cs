/*
 * Stores its log category, which arrives as an int; the enum cast never throws, so any int is
 * accepted.
 */
using SongsOfConquest.Common.Logging;

namespace SongsOfConquest.Server.Battle.Bacterias
{
    public class EssenceLeechReactiveSystem
    {
        private readonly LogCategory _logCategory;

        public EssenceLeechReactiveSystem(int logCategory)
        {
            _logCategory = (LogCategory)logCategory;
        }
    }
}
