/*
 * Collects every component of type T on this object and its children into m_elements on Start and
 * on each later rescan, and sets navigation to None on any Button attached to those elements.
 */
using DORNEMEX.UI.Elements;
using UnityEngine;
using UnityEngine.UI;

namespace DORNEMEX.UI.ElementControllers
{
    /// <inheritdoc />
    /// <summary>
    /// Abstract type for an grouped Element controller.
    /// </summary>
    /// <typeparam name="T">The type of IElement that this controller can manage</typeparam>
    public abstract class AElementController<T> : ABaseElementController where T : IElement
    {
        private void populate_from_children()
        {
            m_elements = GetComponentsInChildren<T>();
            for (var i = 0; i < m_elements.Length; i++)
            {
                var btn = m_elements[i].GetTransform().GetComponent<Button>();
                if (btn != null)
                {
                    // Navigation is a struct, so a fresh value is built and assigned whole;
                    // changing a field of btn.navigation would only alter a copy.
                    btn.navigation = new Navigation
                    {
                        mode = Navigation.Mode.None
                    };
                }
            }
        }

        protected virtual void Start()
        {
            populate_from_children();
        }

        protected void RepopulateFromChildren()
        {
            populate_from_children();
        }

        protected virtual void AddChild(T newChild)
        {
            // Parenting first lets the rescan below include the new child; the array is rebuilt
            // rather than appended to.
            newChild.GetTransform().SetParent(transform);
            populate_from_children();
        }

        protected T[] m_elements;
    }
}
