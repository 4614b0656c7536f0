using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EnvDTE;

namespace DAQmxAssistantWizards.Tests
{
    /// <summary>
    /// A project folder and a folder of two global tasks, on which a wizard is started through the
    /// Visual Studio stand-in while its windows are clicked through as a user would.
    /// </summary>
    public sealed class WizardRun : IDisposable
    {
        public readonly string Project;
        public readonly string Tasks;
        /// <summary>What the host printed: items added, editors opened, help keywords.</summary>
        public string Output;
        /// <summary>The text of each error dialog shown.</summary>
        public readonly List<string> Errors = new List<string>();
        /// <summary>Whether Next was on, before each step taken on a window that has it.</summary>
        public readonly List<bool> NextStates = new List<bool>();

        public WizardRun()
        {
            string root = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Project = Directory.CreateDirectory(Path.Combine(root, "Project")).FullName;
            Tasks = Directory.CreateDirectory(Path.Combine(root, "Tasks")).FullName;
            File.WriteAllText(Path.Combine(Tasks, "Voltage.task"), "channel=Dev1/ai0\nchannel=Dev1/ai1\n");
            File.WriteAllText(Path.Combine(Tasks, "Counter.task"), "channel=Dev2/ctr0\n");
            File.WriteAllText(Path.Combine(Project, "stdafx.h"), "#include \"NiCommon.h\"\n");
            Environment.SetEnvironmentVariable("DAQMX_TASKS", Tasks);
        }

        public static string Templates
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Templates"); }
        }

        public string Read(string file)
        {
            return File.ReadAllText(Path.Combine(Project, file));
        }

        /// <summary>
        /// Runs the wizard of the .vsz file; each step clicks the button or radio button with that
        /// text, or picks that entry of a list, in the window on top.
        /// </summary>
        public wizardResult Run(string vsz, bool doAll, string item, params string[] steps)
        {
            string vszFile = Path.Combine(Project, "..", "wizard.vsz");
            File.WriteAllText(vszFile, File.ReadAllText(Path.Combine(Templates, vsz)).Replace("Param=false", "Param=" + (doAll ? "true" : "false")));
            Queue<string> queue = new Queue<string>(steps);
            StringWriter output = new StringWriter();
            TextWriter console = Console.Out;
            using (Timer timer = new Timer())
            {
                timer.Interval = 100;
                timer.Tick += delegate { Step(queue); };
                Console.SetOut(output);
                timer.Start();
                try
                {
                    return VsHost.Program.Run(Project, vszFile, item);
                }
                finally
                {
                    Console.SetOut(console);
                    Output = output.ToString();
                }
            }
        }

        private void Step(Queue<string> queue)
        {
            Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal && f.DialogResult == DialogResult.None);
            if (form == null)
                return;
            List<Control> controls = Descendants(form).ToList();
            if (form is NationalInstruments.VSDesigner.UI.ErrorDialog)
                Errors.Add(string.Join(" ", controls.Select(c => c.Text)));
            if (queue.Count == 0)
            {
                form.Close();
                return;
            }
            string step = queue.Dequeue();
            Control next = controls.FirstOrDefault(c => c.Text == "&Next >");
            if (next != null)
                NextStates.Add(next.Enabled);
            Control control = controls.FirstOrDefault(c => c.Text.Replace("&", "") == step);
            if (control is Button)
                ((Button)control).PerformClick();
            else if (control is RadioButton)
                ((RadioButton)control).Checked = true;
            else
                controls.OfType<ListBox>().First(l => l.Items.Contains(step)).SelectedItem = step;
        }

        private static IEnumerable<Control> Descendants(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c)));
        }

        public void Dispose()
        {
            Directory.Delete(Path.Combine(Project, ".."), true);
        }
    }
}
