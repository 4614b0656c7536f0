/*
 * Adds a DAQmx Assistant task item to a C++ project by writing the task's configuration blob into
 * a .mxb file. ShowDialog runs a two-step wizard (choose or create a task, then a summary) and
 * stores the chosen task type and name in two fields. ProcessTemplate then reads those fields.
 * Project-type tasks go to the base class. In DoAll mode a .mxb file is written and added to the
 * project for every global task. Otherwise only the selected task's blob is written to ItemPath.
 */
using System;
using System.IO;
using Microsoft.VisualStudio.VCProjectEngine;
using System.Runtime.InteropServices;
using EnvDTE;
using System.Text;
using NationalInstruments.VSDesigner;
using NationalInstruments.VSDesigner.UI;
using NationalInstruments.VSDesigner.Utilities;
using NationalInstruments.DAQmx.Common;
using NationalInstruments.VSDesigner.ErrorHandling;
using System.Windows.Forms;
using NationalInstruments.Cpp.Common;

namespace NationalInstruments.Cpp.DAQmxAssistantWizards
{
    [ComVisible(true), CLSCompliant(false)]
    [ProgId("NationalInstruments.Cpp.DAQmxAssistantWizards.AddDAQmxAssistantTaskWizard2")]
    [Guid("A5783699-7C6B-4f98-8F4C-D77F01B187E8")]
    public class AddDAQmxAssistantTaskWizard : CppAddAssistantTaskWizard, IDTWizard
	{
        /// <summary>
        /// Set by ShowDialog from the wizard's SELECTED_ITEM setting and used by ProcessTemplate to
        /// look up the task's ID.
        /// </summary>
        string _taskName;
        /// <summary>
        /// Set from the TASK_TYPE setting; a Project value makes ProcessTemplate defer entirely to
        /// the base class.
        /// </summary>
        SelectDAQmxItemStepWindow.TaskType _taskType;
        /// <summary>
        /// Default Constructor
        /// </summary>
        public AddDAQmxAssistantTaskWizard()
		{		
		}  
        
        public string CreateSafeName(string name)
        {
            // Exposes the C++ identifier sanitizer that ShowDialog also uses to build the class
            // name shown in the summary.
            return VcLanguage.CreateSafeName(name);
        }

        /// <summary>
        /// To show the wizard dialog
        /// </summary>
        /// <returns>A value that represents the result of the dialog</returns>
        protected override wizardResult ShowDialog()
        {
            wizardResult result = wizardResult.wizardResultCancel;
            // Create the wizard dialog
            using (WizardDialog wizDlg = new WizardDialog())
            {
                // Add the steps
                wizDlg.AddWizardStepWindow(new NewDAQmxTaskStepWindow(DAQmxUtils.GetList(DAQmxUtils.QueryType.Task, null)));
               
                // The class name is "C" plus the item's file name without extension or spaces,
                // e.g. "My Task.mxb" gives "CMyTask", which CreateSafeName then turns into a legal
                // C++ identifier.
                string className = "C" + StringUtil.RemoveSpace(Path.GetFileNameWithoutExtension(ItemPath));
                string safeName = VcLanguage.CreateSafeName(className);
                string taskSummaryText = String.Format(NationalInstruments.Cpp.DAQmxAssistantWizards.Resources.Strings.CodeGeneration.Summary, safeName);
                wizDlg.AddWizardStepWindow(new NewTaskSummaryStepWindow(taskSummaryText,"FUseDAQTask"));
                
                result = wizDlg.ShowDialog();  
                // Cancel pressed
                if (result != wizardResult.wizardResultSuccess)
                    return result;
                // These settings are read only after a successful result, because a cancelled
                // dialog returns above before reaching here.
                _taskType = (SelectDAQmxItemStepWindow.TaskType)wizDlg.WizardSettings["TASK_TYPE"];
                _taskName = (string)wizDlg.WizardSettings["SELECTED_ITEM"];
            }
            return result;
        }

        /// <summary>
        /// To validate user input
        /// </summary>
        /// <returns>A value that represents the result of the validation</returns>
        protected override wizardResult ValidateSettings()
        {
            // The .mxb item, header and source paths are all checked, so a clash on any one of
            // them is reported.
            return CheckFilesExist(ItemPath, this.HeaderPath, this.SourcePath);
        }

        protected override EnvDTE.wizardResult ProcessTemplate()
        {
            if (_taskType == SelectDAQmxItemStepWindow.TaskType.Project)
                return base.ProcessTemplate();
            if (DoAll)
            {
                // Each loop pass overwrites ItemPath, HeaderPath and SourcePath. The directory is
                // always taken from the current ItemPath, so every task lands in the same folder:
                // with ItemPath "C:\p\x.mxb" and task "Volt", the files are "C:\p\Volt.mxb",
                // "C:\p\Volt.h" and "C:\p\Volt.cpp".
                string[] taskList = DAQmxUtils.GetList(DAQmxUtils.QueryType.Task, null);
                using (MStudioProgressDlg progressDlg = new MStudioProgressDlg(taskList.Length))
                {
                    progressDlg.Show();

                    foreach (string task in taskList)
                    {
                        // A failing task shows its error dialog and the loop continues; the
                        // progress bar still advances, so it reaches the task count either way.
                        try
                        {
                            MxbFileData mxb = new MxbFileData();
                            using (MxwTask mxw = new MxwTask(DAQmxUtils.GetTaskID(task), MxwTask.TaskStyle.DAQmxAssistant))
                            {
                                mxb.Blob = mxw.GetBlob();
                            }
                            ItemPath = Path.GetDirectoryName(ItemPath) + "\\" + task + ".mxb";
                            HeaderPath = Path.ChangeExtension(ItemPath, ".h");
                            SourcePath = Path.ChangeExtension(ItemPath, ".cpp");
                            mxb.WriteFile(ItemPath);
                            AddToProject(); 
                        }
                        catch (MStudioException ex)
                        {
                            using (ErrorDialog ed = new ErrorDialog(ex))
                                ed.ShowDialog();
                        }
                        progressDlg.PerformStep();
                    }
                }
                // The batch path reports cancel to the caller even after files have been written
                // and added.
                return wizardResult.wizardResultCancel;
            }
            else
            {
                MxbFileData mxb = new MxbFileData();

                using (MxwTask mxw = new MxwTask(DAQmxUtils.GetTaskID(_taskName), MxwTask.TaskStyle.DAQmxAssistant))
                {
                    mxb.Blob = mxw.GetBlob();
                }
                // In the single-task path the blob is only written here; unlike the batch loop,
                // this path does not call AddToProject.
                mxb.WriteFile(ItemPath);
                
                return wizardResult.wizardResultSuccess;
            } 
        }
        
        /// <summary>
        /// Open the .c/.cpp file of the newly added component. Usually after ProjectItemAdded() is called.
        /// </summary>
        /// <param name="newItem"></param>
        protected override void OpenEditor(ProjectItem newItem, string kind)
        {
            // Open can return no window for some item kinds, so the method exits before activating
            // it.
            Window window = newItem.Open(kind);
            // May not be created, like .rc and .rc2 files
            if (window == null)
                return;
            window.Activate();
            window.SetFocus();
            window.Visible = true;
        }
    }
}
