/*
 * One test per job of the element controllers, run through the given code.
 */
using System.Linq;
using DORNEMEX.UI.ElementControllers;
using DORNEMEX.UI.Elements;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static UnityEngine.UI.Navigation;

public class TestElement : MonoBehaviour, IElement
{
    public Transform GetTransform() => transform;
}

/// <summary>
/// Exposes the controller's Start, RepopulateFromChildren and AddChild to the tests, each returning
/// m_elements afterward, and records whether DoPostScreenRegister ran.
/// </summary>
public class TestController : AElementController<TestElement>
{
    public bool m_registered;
    public TestElement[] CallStart() { Start(); return m_elements; }
    public TestElement[] CallRepopulate() { RepopulateFromChildren(); return m_elements; }
    public TestElement[] CallAddChild(TestElement child) { AddChild(child); return m_elements; }
    public override void DoPostScreenRegister() => m_registered = true;
}

public class ElementControllerTests
{
    /// <summary>
    /// xUnit builds a new test-class instance per test, so each test starts with its own parentless
    /// controller.
    /// </summary>
    private readonly TestController controller = Make<TestController>(null);

    private static T Make<T>(Component parent) where T : Component, new()
    {
        var component = new GameObject().AddComponent<T>();
        component.transform.SetParent(parent?.transform);
        return component;
    }

    [Fact]
    public void StartGathersElementsAndTurnsOffNavigation()
    {
        var first = Make<TestElement>(controller);
        var heading = Make<TestElement>(controller);
        var nested = Make<TestElement>(first);
        var buttons = new[] { first.gameObject.AddComponent<Button>(), nested.gameObject.AddComponent<Button>(), Make<Button>(controller) };
        // Depth-first order is expected: nested, a child of first, comes before heading, the
        // controller's second child.
        Assert.Equal(new[] { first, nested, heading }, controller.CallStart());
        // The third button sits on an object with no TestElement, so its navigation is expected to
        // stay Automatic.
        Assert.Equal(new[] { Mode.None, Mode.None, Mode.Automatic }, buttons.Select(b => b.navigation.mode));
    }

    [Fact]
    public void RepopulatePicksUpALaterElement()
    {
        controller.CallStart();
        var later = Make<TestElement>(controller);
        // Start ran with no children, so the repopulated list should hold only the element made
        // after it.
        Assert.Equal(new[] { later }, controller.CallRepopulate());
    }

    [Fact]
    public void AddChildGathersTheElement()
    {
        // The child has no parent, so only AddChild can bring it into the list.
        var child = Make<TestElement>(null);
        var button = child.gameObject.AddComponent<Button>();
        Assert.Equal(new[] { child }, controller.CallAddChild(child));
        Assert.Equal(Mode.None, button.navigation.mode);
    }

    [Fact]
    public void ScreenHooksRunOverrides()
    {
        ABaseElementController hooks = controller;
        // These three hooks are only checked not to throw; the assertion covers the overridden
        // DoPostScreenRegister.
        hooks.DoPreScreenTransitionOff();
        hooks.DoPostScreenTransitionOff();
        hooks.SetInBackground(true);
        hooks.DoPostScreenRegister();
        Assert.True(controller.m_registered);
    }
}
