/*
 * Tests that drive the workflow canvas as a user would: clicks, the Delete key, drags, the mouse
 * wheel, zoom and the standard Delete command. Afterwards they check the workflow's steps, the
 * designer host's components, the selection and the property grid. Events reach the canvas through
 * Control's protected On methods by reflection, so the view's message filters and its own handlers
 * run without a message loop. Each test builds its own Window, lays out steps with Design and
 * disposes the Window at the end.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Design;
using Xunit;

namespace jaltavia.Tests
{
    public class CanvasTests
    {
        // The middle of the first step's box on the canvas at normal size.
        private static readonly Point FirstStep = new Point(120, 65);

        // Hands the canvas an event as Windows Forms does.
        private static void Raise(Control canvas, string method, EventArgs args)
        {
            // GetMethod looks the protected method up on Control, but Invoke dispatches virtually,
            // so WorkflowView's override runs with its filters first.
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(canvas, new object[] { args });
        }

        /// <summary>
        /// The press is what selects a box in the view. The release only gives the filters their
        /// turn, so a filter that acts on mouse-up still sees a complete click.
        /// </summary>
        private static void Click(Control canvas, Point point)
        {
            Raise(canvas, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, point.X, point.Y, 0));
            Raise(canvas, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, point.X, point.Y, 0));
        }

        /// <summary>
        /// This checks the designer host's container rather than the workflow, because a step can
        /// leave the workflow yet stay a designer component.
        /// </summary>
        private static bool InDesigner(Window window, IComponent component)
        {
            return window.Service<IDesignerHost>().Container.Components.Cast<IComponent>().Contains(component);
        }

        [Fact]
        public void ClickOnAStepFillsThePropertyGrid()
        {
            using (Window window = new Window())
            {
                window.Design("a");
                // The canvas lays the first step out at (30, 50) with size 180 by 30, so its
                // middle is (30 + 90, 50 + 15) = (120, 65). The root's box ends at y 40 and does
                // not contain that point.
                Click(window.Designer.得到查看器对象(), FirstStep);
                Assert.Same(window.Designer.工作流.Activities["a"], window.Form.PropertyGrid1.SelectedObject);
            }
        }

        [Fact]
        public void DeleteKeyRemovesTheSelectedStepButNotTheRoot()
        {
            using (Window window = new Window())
            {
                window.Design("a", "b");
                WorkflowView canvas = window.Designer.得到查看器对象();
                // A 自定义控件A is a SequenceActivity, so the cast holds and gives access to its inner
                // "jaltavia" child.
                CompositeActivity step = (CompositeActivity)window.Designer.工作流.Activities["a"];
                Click(canvas, FirstStep);
                Raise(canvas, "OnKeyDown", new KeyEventArgs(Keys.Delete));
                Assert.Equal(new[] { "b" }, window.Designer.工作流.Activities.Select(a => a.Name));
                Assert.False(InDesigner(window, step) || InDesigner(window, step.Activities["jaltavia"]));
                Assert.False(window.Service<ISelectionService>().GetComponentSelected(step));

                // With the root selected, Delete must leave both the root and the remaining step b
                // in the designer.
                window.Select(window.Designer.工作流);
                Raise(canvas, "OnKeyDown", new KeyEventArgs(Keys.Delete));
                Assert.True(InDesigner(window, window.Designer.工作流) && InDesigner(window, window.Designer.工作流.Activities["b"]));
            }
        }

        [Fact]
        public void DragMovesTheScrollPositionByTheDragAndTheWheelDoesNot()
        {
            using (Window window = new Window())
            {
                window.Design("a");
                WorkflowView canvas = window.Designer.得到查看器对象();
                // The press at (300, 400) lies outside every box, so nothing is selected. The
                // moves end 60 right and 80 down from the press, which matches the expected scroll
                // position (60, 80). The later bare move and the wheel delta of -120 must not
                // shift it, although the view's own wheel handling would otherwise add 120 to Y.
                Raise(canvas, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 300, 400, 0));
                Raise(canvas, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 310, 420, 0));
                Raise(canvas, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 360, 480, 0));
                Raise(canvas, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 360, 480, 0));
                Raise(canvas, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 10, 10, 0));
                Raise(canvas, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 10, 10, -120));
                Assert.Equal(new Point(60, 80), canvas.ScrollPosition);
            }
        }

        [Fact]
        public void ZoomDrawsTheCanvasAtThatSize()
        {
            using (Window window = new Window())
            {
                window.Design("a");
                // At zoom 200 the view maps the click (240, 130) back through (x + scroll) * 100 /
                // zoom to (120, 65), which is inside the first step's box.
                window.Designer.改变可视尺寸(200);
                Click(window.Designer.得到查看器对象(), new Point(FirstStep.X * 2, FirstStep.Y * 2));
                Assert.Same(window.Designer.工作流.Activities["a"], window.Form.PropertyGrid1.SelectedObject);
            }
        }

        [Fact]
        public void StandardDeleteCommandRemovesTheSelectedStep()
        {
            using (Window window = new Window())
            {
                window.Design("a");
                window.Select(window.Designer.工作流.Activities["a"]);
                // The view registered a Delete MenuCommand that raises the Delete key. Invoking
                // the command therefore takes the same path as the key.
                window.Designer.InvokeStandardCommand(StandardCommands.Delete);
                Assert.Empty(window.Designer.工作流.Activities);
            }
        }
    }
}
