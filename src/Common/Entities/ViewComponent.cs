/*
 * A component blueprint that holds separate prefabs for the game view and the editor view.
 */
using UnityEngine;

namespace SongsOfConquest.Common.Entities
{
    public class ViewComponent : ComponentBlueprint
    {
        public GameObject GamePrefab { get; set; }
        public GameObject EditorPrefab { get; set; }

        public GameObject GetPrefab(ViewType viewType)
        {
            // Only Editor picks EditorPrefab; Game, and any other value cast to ViewType, falls
            // back to GamePrefab.
            return viewType == ViewType.Editor ? EditorPrefab : GamePrefab;
        }

        public enum ViewType
        {
            Game,
            Editor
        }
    }
}
