/*
 * Declares a non-generic MonoBehaviour base with four virtual screen hooks that do nothing by
 * default, so a subclass overrides only the events it needs, and any generic controller can be
 * held through this one type.
 */
using DORNEMEX.UI.Elements;
using UnityEngine;
namespace DORNEMEX.UI.ElementControllers
{
    /// <summary>
    /// Abstract base type for element controllers.
    /// Is reference typed and so it can be used to hold a subclass in key-value dictionaries.
    /// </summary>
    public abstract class ABaseElementController : MonoBehaviour
    {
        /// <summary>
        /// Called after a screen is registered with the screen manager.
        /// We use this so that we can manipulate our elements
        /// </summary>
        public virtual void DoPostScreenRegister() { }

        /// <summary>
        /// Called just before a screen is switched off (e.g. when another slides on registered with the element type)
        /// This allows us to tell our elements to remove references
        /// </summary>
        public virtual void DoPreScreenTransitionOff() { }

        /// <summary>
        /// After a screen is no longer the visible or focused screen
        /// </summary>
        public virtual void DoPostScreenTransitionOff() { }

        /// <summary>
        /// No-op by default; a subclass overrides it to react when in_background reports the screen
        /// moving to or from the background.
        /// </summary>
        public virtual void SetInBackground(bool in_background) { }
    }
}
