/*
 * Unity component marking a map entity view; it carries a settable fog reporter.
 */
using UnityEngine;

namespace SongsOfConquest.Client.Entities
{
    public class MapEntityViewBehavior : MonoBehaviour, IMapEntityView
    {
        public MapEntityFogReporter FogReporter { get; set; }
    }
}
