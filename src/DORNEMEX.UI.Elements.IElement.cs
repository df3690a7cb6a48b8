/*
 * Declares the one thing an element controller needs of the elements it manages: the Transform
 * that carries the element, so the controller can parent it and find its Button.
 */
using UnityEngine;
namespace DORNEMEX.UI.Elements
{
    /// <summary>
    /// An element that an element controller gathers and manages.
    /// </summary>
    public interface IElement
    {
        /// <summary>
        /// The Transform of the object this element is on.
        /// </summary>
        Transform GetTransform();
    }
}
