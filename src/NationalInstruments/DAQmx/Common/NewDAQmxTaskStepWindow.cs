using System;
using System.Windows.Forms;
using NationalInstruments.VSDesigner.UI;

namespace NationalInstruments.DAQmx.Common
{
    /// <summary>
    /// Wizard step in which the user chooses a new task in the project or a copy of a global task.
    /// Next stays off while a copy lacks its task.
    /// </summary>
    public class NewDAQmxTaskStepWindow : WizardStepWindow
    {
        private readonly RadioButton _newTaskButton = new RadioButton();
        private readonly RadioButton _copyTaskButton = new RadioButton();
        private readonly ListBox _globalTaskList = new ListBox();

        public NewDAQmxTaskStepWindow(string[] globalTasks)
        {
            _wizardTitle.Text = "New DAQmx Task";
            _wizardDescription.Text = "Create a new task in the project, or copy a global task into it.";
            _newTaskButton.Text = "Create a new task in the project";
            _newTaskButton.SetBounds(16, 80, 464, 24);
            _newTaskButton.Checked = true;
            _copyTaskButton.Text = "Copy a global task:";
            _copyTaskButton.SetBounds(16, 108, 464, 24);
            _globalTaskList.Items.AddRange(globalTasks);
            _globalTaskList.SetBounds(32, 136, 448, 188);
            _newTaskButton.CheckedChanged += delegate { UpdateSettings(); };
            _copyTaskButton.CheckedChanged += delegate { UpdateSettings(); };
            _globalTaskList.SelectedIndexChanged += delegate { UpdateSettings(); };
            Controls.AddRange(new Control[] { _newTaskButton, _copyTaskButton, _globalTaskList });
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            UpdateSettings();
        }

        /// <summary>
        /// Stores the choice and allows Next once it is complete.
        /// </summary>
        private void UpdateSettings()
        {
            bool copy = _copyTaskButton.Checked;
            _globalTaskList.Enabled = copy;
            WizardSettings[SelectDAQmxItemStepWindow.TaskTypeSetting] = copy ? SelectDAQmxItemStepWindow.TaskType.Global : SelectDAQmxItemStepWindow.TaskType.Project;
            WizardSettings[SelectDAQmxItemStepWindow.SelectedItemSetting] = copy ? _globalTaskList.SelectedItem : null;
            NextButton.Enabled = !copy || _globalTaskList.SelectedItem != null;
        }
    }
}
