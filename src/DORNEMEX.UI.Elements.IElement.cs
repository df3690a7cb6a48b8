/*
 * An element that a controller gathers, known by its Transform.
 */
using UnityEngine;
namespace DORNEMEX.UI.Elements
{
    public interface IElement
    {
        Transform GetTransform();
    }
}
