/*
 * Tests of the designer window as a whole: start-up, setting up a fresh workflow, adding steps,
 * setting a step's text through TextBox2 and Button3, listing nodes and closing. Design sets up a
 * workflow holding the named steps. Window.Messages gives the message texts that a click produces,
 * so refusals are checked by their text. Output holds the console text written so far, and later
 * assertions look at its end.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Linq;
using System.Windows.Forms;
using System.Workflow.Activities;
using System.Workflow.ComponentModel;
using Xunit;

namespace jaltavia.Tests
{
    public class DesignerTests
    {
        [Fact]
        public void StartOpensTheWindowAndTheRuntime()
        {
            using (Window window = new Window())
            {
                Assert.Equal("设计器", window.Form.Text);
                Assert.Contains("引擎启动", window.Output);
            }
        }

        [Fact]
        public void InitialiseShowsTheDefaultWorkflowAndASecondClickStartsAfresh()
        {
            using (Window window = new Window())
            {
                window.Design("a");
                SequentialWorkflowActivity first = window.Designer.工作流;
                // Calling Design a second time must replace the workflow object, not reuse it.
                // Afterwards only the new root remains in the designer container, and that root is
                // what the grid shows.
                window.Design();
                SequentialWorkflowActivity second = window.Designer.工作流;
                Assert.NotSame(first, second);
                Assert.Equal("默认工作流", second.Name);
                Assert.Same(second, window.Form.PropertyGrid1.SelectedObject);
                Assert.Equal(new IComponent[] { second }, window.Service<IDesignerHost>().Container.Components.Cast<IComponent>());
            }
        }

        [Fact]
        public void AddStepJoinsTheWorkflowAndTheDesigner()
        {
            using (Window window = new Window())
            {
                window.Design("a");
                // Assert.Single fails unless exactly one step exists, and IsType requires the
                // exact type 自定义控件A rather than a subtype.
                自定义控件A step = Assert.IsType<自定义控件A>(Assert.Single(window.Designer.工作流.Activities));
                Assert.Equal("a", step.Name);
                Assert.Equal("说明", step.Description);
                ComponentCollection components = window.Service<IDesignerHost>().Container.Components;
                Assert.Contains(step, components.Cast<IComponent>());
                // The step's inner CodeActivity, built by its constructor, also has to join the
                // designer, or the designer would not see it.
                Assert.Contains(step.Activities["jaltavia"], components.Cast<IComponent>());
            }
        }

        [Fact]
        public void AddStepRefusesANameAlreadyUsedInAnyCase()
        {
            using (Window window = new Window())
            {
                window.Design("a");
                // "A" differs from the existing "a" only in case, and it is still refused, so the
                // workflow keeps its single step.
                window.Form.TextBox1.Text = "A";
                Assert.Equal(new[] { "名已存在" }, Window.Messages(window.Form.Button2.PerformClick));
                Assert.Single(window.Designer.工作流.Activities);
            }
        }

        [Fact]
        public void SelectedStepFillsThePropertyGridAndTakesTheTextToPrint()
        {
            using (Window window = new Window())
            {
                window.Design("a");
                Activity step = window.Designer.工作流.Activities["a"];
                window.Select(step);
                PropertyGrid grid = window.Form.PropertyGrid1;
                Assert.Same(step, grid.SelectedObject);
                // Button3 copies TextBox2 into the selected step's text. The grid must then show
                // the new value under the category set by the property's Category attribute, which
                // the loop reaches by climbing to the grid's root item.
                window.Form.TextBox2.Text = "甲";
                window.Form.Button3.PerformClick();
                Assert.Equal("甲", ((自定义控件A)step).要输出的文字);
                GridItem root = grid.SelectedGridItem;
                while (root.Parent != null) root = root.Parent;
                GridItem category = root.GridItems.Cast<GridItem>().Single(c => c.Label == "自定义分类");
                Assert.Equal("甲", category.GridItems["要输出的文字"].Value);
            }
        }

        [Fact]
        public void TextToPrintAsksForAStepWhenTheRootIsSelected()
        {
            using (Window window = new Window())
            {
                window.Design("a");
                // Right after Design the root is the selected object, so Button3 has no step to
                // write to and refuses.
                Assert.Equal(new[] { "请选择结点" }, Window.Messages(window.Form.Button3.PerformClick));
            }
        }

        [Fact]
        public void ListNodesPrintsEveryActivityParentsFirst()
        {
            using (Window window = new Window())
            {
                window.Design("a");
                // Each activity gives one line, with the parent before its children: root, then
                // step a, then a's CodeActivity. EndsWith skips the earlier start-up output, and
                // removing carriage returns makes the check independent of line endings.
                window.Form.列结点(window.Designer.工作流);
                Assert.EndsWith(string.Join("\n",
                    "说明:,名称:默认工作流,类型:System.Workflow.Activities.SequentialWorkflowActivity",
                    "说明:说明,名称:a,类型:jaltavia.自定义控件A",
                    "说明:,名称:jaltavia,类型:System.Workflow.Activities.CodeActivity", ""), window.Output.Replace("\r", ""));
            }
        }

        [Fact]
        public void CloseDisposesTheSurface()
        {
            // No using block here: the test calls Dispose itself, then checks that the form is
            // gone and the viewer is no longer returned.
            Window window = new Window();
            window.Design("a");
            window.Dispose();
            Assert.True(window.Form.IsDisposed);
            Assert.Null(window.Designer.得到查看器对象());
        }
    }
}
