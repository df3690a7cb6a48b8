/*
 * Builds a menu object with one MenuElement child per command-line argument, then passes a
 * separate "Back" element to Begin, which prints the controller's list after Start and again after
 * AddChild, showing each label with its Button's navigation mode or "no button".
 */
#:project ../src/DORNEMEX.UI.csproj
/*
 * Does the Unity host's part: a controller with one element per argument, started, then given "Back".
 */
using DORNEMEX.UI.ElementControllers;
using DORNEMEX.UI.Elements;
using UnityEngine;
using UnityEngine.UI;

var menu = new GameObject().AddComponent<MenuController>();
foreach (var label in args)
{
    Make(label).transform.SetParent(menu.transform);
}
menu.Begin(Make("Back"));

MenuElement Make(string label)
{
    var element = new GameObject().AddComponent<MenuElement>();
    element.Label = label;
    // A label ending in a colon, such as "Name:", gets no Button, so Print shows it as "Name: no
    // button".
    if (!label.EndsWith(":"))
    {
        element.gameObject.AddComponent<Button>();
    }
    return element;
}

public class MenuElement : MonoBehaviour, IElement
{
    public string Label = "";
    public Transform GetTransform() => transform;
}

public class MenuController : AElementController<MenuElement>
{
    public void Begin(MenuElement back) { Start(); Print(); AddChild(back); Print(); }

    private void Print() => Console.WriteLine(string.Join(", ", m_elements.Select(e =>
        $"{e.Label} {e.GetComponent<Button>()?.navigation.mode.ToString() ?? "no button"}")));
}
