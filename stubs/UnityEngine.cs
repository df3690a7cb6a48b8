/*
 * A plain stand-in for the Unity engine: only the members the library calls.
 */
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class GameObject
    {
        internal List<Component> m_components = new();
        public Transform transform { get; }

        public GameObject() => transform = AddComponent<Transform>();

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

        public T GetComponent<T>() => gameObject.m_components.OfType<T>().FirstOrDefault();

        public T[] GetComponentsInChildren<T>() => gameObject.m_components.OfType<T>()
            .Concat(transform.m_children.SelectMany(c => c.GetComponentsInChildren<T>())).ToArray();
    }

    public class MonoBehaviour : Component { }

    public class Transform : Component
    {
        internal List<Transform> m_children = new();
        public Transform parent { get; private set; }

        public void SetParent(Transform newParent)
        {
            parent?.m_children.Remove(this);
            parent = newParent;
            newParent?.m_children.Add(this);
        }
    }
}

namespace UnityEngine.UI
{
    /// <summary>
    /// Unlike Unity's Navigation, this stub keeps only mode, with no selectOn targets, and its Mode
    /// lacks Horizontal, Vertical and Explicit.
    /// </summary>
    public struct Navigation
    {
        public enum Mode { None, Automatic }
        public Mode mode;
    }

    public class Button : MonoBehaviour
    {
        public Navigation navigation { get; set; } = new() { mode = Navigation.Mode.Automatic };
    }
}
