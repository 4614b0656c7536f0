using System;
using System.Windows.Forms;
using NationalInstruments.VSDesigner.UI;

namespace NationalInstruments.DAQmx.Common
{
    /// <summary>
    /// Wizard step in which the user picks a task class of the project or a global task. Next
    /// stays off until one is picked.
    /// </summary>
    public class SelectDAQmxItemStepWindow : WizardStepWindow
    {
        public enum TaskType { Project, Global }

        internal const string TaskTypeSetting = "TASK_TYPE";
        internal const string SelectedItemSetting = "SELECTED_ITEM";

        private readonly ListBox _projectTaskList = new ListBox();
        private readonly ListBox _globalTaskList = new ListBox();

        public SelectDAQmxItemStepWindow(string[] projectTasks, string[] globalTasks)
        {
            _wizardTitle.Text = "Select a DAQmx Task";
            _wizardDescription.Text = "Pick the task that the user code runs: a task class of the project or a global task.";
            Label projectLabel = new Label();
            projectLabel.Text = "Project tasks:";
            projectLabel.SetBounds(16, 80, 224, 20);
            Label globalLabel = new Label();
            globalLabel.Text = "Global tasks:";
            globalLabel.SetBounds(256, 80, 224, 20);
            _projectTaskList.Items.AddRange(projectTasks);
            _projectTaskList.SetBounds(16, 104, 224, 220);
            _globalTaskList.Items.AddRange(globalTasks);
            _globalTaskList.SetBounds(256, 104, 224, 220);
            _projectTaskList.SelectedIndexChanged += delegate { OnSelect(_projectTaskList, _globalTaskList, TaskType.Project); };
            _globalTaskList.SelectedIndexChanged += delegate { OnSelect(_globalTaskList, _projectTaskList, TaskType.Global); };
            Controls.AddRange(new Control[] { projectLabel, globalLabel, _projectTaskList, _globalTaskList });
            NextButton.Enabled = false;
        }

        /// <summary>
        /// Keeps the task picked in the list and clears the other list.
        /// </summary>
        private void OnSelect(ListBox list, ListBox other, TaskType type)
        {
            if (list.SelectedItem == null)
                return;
            other.ClearSelected();
            WizardSettings[TaskTypeSetting] = type;
            WizardSettings[SelectedItemSetting] = list.SelectedItem;
            NextButton.Enabled = true;
        }
    }
}
