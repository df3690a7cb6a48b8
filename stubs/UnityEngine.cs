/*
 * A plain stand-in for the Unity engine, not the engine itself: only the members the library calls,
 * so it builds and runs outside Unity. Objects hold components, Transforms hold children, and a
 * Button holds its navigation. In a Unity project the real engine takes its place.
 */
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class GameObject
    {
        internal readonly List<Component> m_components = new List<Component>();

        public Transform transform { get; }

        public GameObject()
        {
            transform = AddComponent<Transform>();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            m_components.Add(component);
            return component;
        }
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public T GetComponent<T>()
        {
            return gameObject.m_components.OfType<T>().FirstOrDefault();
        }

        /// <summary>
        /// Components of type T on this object and all its descendants, self first, depth first.
        /// </summary>
        public T[] GetComponentsInChildren<T>()
        {
            return transform.SelfAndDescendants().SelectMany(t => t.gameObject.m_components.OfType<T>()).ToArray();
        }
    }

    public class MonoBehaviour : Component { }

    public class Transform : Component
    {
        internal readonly List<Transform> m_children = new List<Transform>();

        public Transform parent { get; private set; }

        public void SetParent(Transform newParent)
        {
            parent?.m_children.Remove(this);
            parent = newParent;
            newParent?.m_children.Add(this);
        }

        internal IEnumerable<Transform> SelfAndDescendants()
        {
            return m_children.SelectMany(c => c.SelfAndDescendants()).Prepend(this);
        }
    }
}

namespace UnityEngine.UI
{
    public struct Navigation
    {
        public enum Mode { None, Automatic }

        public Mode mode;
    }

    public class Button : MonoBehaviour
    {
        public Navigation navigation { get; set; } = new Navigation { mode = Navigation.Mode.Automatic };
    }
}
