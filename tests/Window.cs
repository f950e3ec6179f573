using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using jaltavia;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace jaltavia.Tests
{
    // The program's window, shown in a folder of its own, with what it prints to the console.
    internal sealed class Window : IDisposable
    {
        private readonly TextWriter console = Console.Out;
        private readonly StringWriter output = new StringWriter();
        private readonly string folder = Environment.CurrentDirectory;

        public Window()
        {
            string own = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(own);
            Environment.CurrentDirectory = own;
            Console.SetOut(output);
            Form = new 窗体();
            Form.Show();
        }

        public 窗体 Form { get; }
        public 工作流设计器 Designer => Form.工作流设计器1;
        public string Output => output.ToString();

        public T Service<T>() => (T)((IServiceProvider)Designer).GetService(typeof(T));

        // Initialises the designer and adds a step of each name, as the buttons do.
        public void Design(params string[] steps)
        {
            Form.Button1.PerformClick();
            foreach (string step in steps)
            {
                Form.TextBox1.Text = step;
                Form.Button2.PerformClick();
            }
        }

        public void Select(object component) => Service<ISelectionService>().SetSelectedComponents(new[] { component });

        // Runs the action, closes every message box that it opens, and returns their texts (Mono keeps a
        // box's text in its field msgbox_text).
        public static List<string> Messages(Action action)
        {
            List<string> texts = new List<string>();
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (sender, e) =>
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        texts.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                        box.Close();
                    }
                };
                timer.Start();
                action();
            }
            return texts;
        }

        public void Dispose()
        {
            Form.Close();
            Console.SetOut(console);
            Environment.CurrentDirectory = folder;
        }
    }
}
