/*
 * One test per job of the element controllers: gathering on Start, rescanning, adding a child,
 * and the screen hooks, each run through the given controller code on a built hierarchy.
 */
using DORNEMEX.UI.ElementControllers;
using DORNEMEX.UI.Elements;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace DORNEMEX.UI.Tests
{
    public class TestElement : MonoBehaviour, IElement
    {
        public Transform GetTransform() { return transform; }
    }

    public class TestController : AElementController<TestElement>
    {
        public bool m_registered;

        public TestElement[] Elements => m_elements;
        public void CallStart() { Start(); }
        public void CallRepopulate() { RepopulateFromChildren(); }
        public void CallAddChild(TestElement child) { AddChild(child); }
        public override void DoPostScreenRegister() { m_registered = true; }
    }

    public class ElementControllerTests
    {
        private static T Make<T>(Transform parent) where T : Component, new()
        {
            var component = new GameObject().AddComponent<T>();
            component.transform.SetParent(parent);
            return component;
        }

        private static Navigation.Mode ModeOf(Component c)
        {
            return c.GetComponent<Button>().navigation.mode;
        }

        [Fact]
        public void StartGathersNestedElementsAndTurnsOffTheirNavigation()
        {
            var controller = Make<TestController>(null);
            var first = Make<TestElement>(controller.transform);
            first.gameObject.AddComponent<Button>();
            var heading = Make<TestElement>(controller.transform);
            var nested = Make<TestElement>(first.transform);
            nested.gameObject.AddComponent<Button>();
            var plain = Make<Button>(controller.transform);

            controller.CallStart();

            Assert.Equal(new[] { first, nested, heading }, controller.Elements);
            Assert.Equal(Navigation.Mode.None, ModeOf(first));
            Assert.Equal(Navigation.Mode.None, ModeOf(nested));
            Assert.Equal(Navigation.Mode.Automatic, plain.navigation.mode);
        }

        [Fact]
        public void RepopulateFromChildrenPicksUpALaterElement()
        {
            var controller = Make<TestController>(null);
            controller.CallStart();
            var later = Make<TestElement>(controller.transform);

            controller.CallRepopulate();

            Assert.Equal(new[] { later }, controller.Elements);
        }

        [Fact]
        public void AddChildParentsTheElementAndTurnsOffItsNavigation()
        {
            var controller = Make<TestController>(null);
            controller.CallStart();
            var child = Make<TestElement>(null);
            child.gameObject.AddComponent<Button>();

            controller.CallAddChild(child);

            Assert.Same(controller.transform, child.transform.parent);
            Assert.Equal(new[] { child }, controller.Elements);
            Assert.Equal(Navigation.Mode.None, ModeOf(child));
        }

        [Fact]
        public void ScreenHooksDoNothingByDefaultAndRunOverrides()
        {
            ABaseElementController controller = Make<TestController>(null);

            controller.DoPreScreenTransitionOff();
            controller.DoPostScreenTransitionOff();
            controller.SetInBackground(true);
            controller.DoPostScreenRegister();

            Assert.True(((TestController)controller).m_registered);
        }
    }
}
