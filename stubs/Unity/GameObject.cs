// Stand-in for the game engine (which does not run here): only what the project calls.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class GameObject : Object
    {
        private readonly List<Component> _components = new List<Component>();

        public GameObject() : this("New Game Object")
        {
        }

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform();
            Attach(transform);
        }

        public Transform transform { get; }

        /// <summary>
        /// Unity runs Awake and OnEnable on a behaviour added to an active object; this stub only
        /// constructs and attaches it, calling neither.
        /// </summary>
        public T AddComponent<T>() where T : Component
        {
            return (T)Attach((T)Activator.CreateInstance(typeof(T)));
        }

        public T[] GetComponentsInChildren<T>()
        {
            return _components.OfType<T>().Concat(transform.Children.SelectMany(x => x.gameObject.GetComponentsInChildren<T>())).ToArray();
        }

        internal GameObject Copy(string copyName)
        {
            var copy = new GameObject(copyName);
            copy.transform.localPosition = transform.localPosition;
            copy.transform.localRotation = transform.localRotation;
            copy.transform.localScale = transform.localScale;
            foreach (var component in _components.Where(x => x != transform))
            {
                copy.Attach(component.CopyFor(copy));
            }
            foreach (var child in transform.Children)
            {
                child.gameObject.Copy(child.gameObject.name).transform.SetParent(copy.transform);
            }
            return copy;
        }

        private Component Attach(Component component)
        {
            component.gameObject = this;
            _components.Add(component);
            return component;
        }
    }
}
