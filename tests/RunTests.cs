/*
 * Tests of saving the workflow to galraro.xml with Button5 and running the saved file with
 * Button4. They also cover a saved file that fails validation and a save attempted before any
 * workflow exists. Every test writes the same file in the working directory, so each one saves
 * before it reads.
 */
using System;
using System.IO;
using Xunit;

namespace jaltavia.Tests
{
    public class RunTests
    {
        // Steps a and b with the texts 甲 and 乙, saved to galraro.xml by Button5.
        private static void SaveTwoSteps(Window window)
        {
            window.Design("a", "b");
            // Each step is selected before Button3 is clicked, so each text goes to its own step.
            foreach (string[] step in new[] { new[] { "a", "甲" }, new[] { "b", "乙" } })
            {
                window.Select(window.Designer.工作流.Activities[step[0]]);
                window.Form.TextBox2.Text = step[1];
                window.Form.Button3.PerformClick();
            }
            window.Form.Button5.PerformClick();
        }

        [Fact]
        public void SavedWorkflowRunsItsStepsInOrder()
        {
            using (Window window = new Window())
            {
                SaveTwoSteps(window);
                window.Form.Button4.PerformClick();
                // The steps run in saved order, each printing "输出" plus its text. "实例完成" follows
                // only after the whole run completes.
                Assert.EndsWith("输出甲\n输出乙\n实例完成\n", window.Output.Replace("\r", ""));
            }
        }

        [Fact]
        public void WorkflowThatFailsValidationPrintsTheErrorsRunsNothingAndCanBeSavedOver()
        {
            using (Window window = new Window())
            {
                SaveTwoSteps(window);
                // Renaming b to a in the file gives two siblings the same name. Validation then
                // refuses the workflow before it is created, so the only new output is the error
                // line and neither step prints.
                File.WriteAllText("galraro.xml", File.ReadAllText("galraro.xml").Replace("Name=\"b\"", "Name=\"a\""));
                string before = window.Output;
                window.Form.Button4.PerformClick();
                Assert.Equal("2 activities under 默认工作流 are named a\n", window.Output.Substring(before.Length).Replace("\r", ""));
                // The save writes from the workflow in memory, where b still exists, so the edited
                // file is replaced.
                window.Form.Button5.PerformClick();
                Assert.Contains("Name=\"b\"", File.ReadAllText("galraro.xml"));
            }
        }

        [Fact]
        public void SaveWithNoWorkflowEndsInTheSerializerErrorCountAndASaveAfterItWorks()
        {
            using (Window window = new Window())
            {
                // Before Design there is no workflow to save, and the click throws a plain
                // Exception. The next save after Design succeeds, so the failure leaves nothing
                // that blocks later saves.
                Assert.Equal("出现错误:1", Assert.Throws<Exception>(() => window.Form.Button5.PerformClick()).Message);
                window.Design("a");
                window.Form.Button5.PerformClick();
                Assert.Contains("Name=\"a\"", File.ReadAllText("galraro.xml"));
            }
        }
    }
}
