// Stand-in for the game engine (which does not run here): only what the project calls.
namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        /// <summary>
        /// Copies a prefab with its children and components under the parent, at the position.
        /// </summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object
        {
            var copy = ((GameObject)(Object)original).Copy(original.name + "(Clone)");
            copy.transform.SetParent(parent);
            copy.transform.position = position;
            copy.transform.localRotation = rotation;
            return (T)(Object)copy;
        }
    }
}
