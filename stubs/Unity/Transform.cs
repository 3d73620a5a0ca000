// Stand-in for the game engine (which does not run here): only what the project calls.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Position only: rotation and scale are kept but do not move the children.
    /// </summary>
    public class Transform : Component
    {
        private readonly List<Transform> _children = new List<Transform>();

        public Transform parent { get; private set; }
        public IReadOnlyList<Transform> Children => _children;
        public Vector3 localPosition { get; set; }
        public Quaternion localRotation { get; set; } = Quaternion.identity;
        public Vector3 localScale { get; set; } = Vector3.one;

        public Vector3 position
        {
            get => parent == null ? localPosition : parent.position + localPosition;
            set => localPosition = parent == null ? value : value - parent.position;
        }

        /// <summary>
        /// Keeps the world position, as the engine does by default.
        /// </summary>
        public void SetParent(Transform newParent)
        {
            var worldPosition = position;
            parent?._children.Remove(this);
            parent = newParent;
            newParent?._children.Add(this);
            position = worldPosition;
        }
    }
}
