/*
 * Tests that run the two wizards end to end through WizardRun, each on a fresh temporary project
 * and task folder, and check the files written into the project and the lines the host printed.
 * Each Run call clears Output, so counts of "Added" or "Opened" cover only the most recent run.
 */
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using EnvDTE;
using Xunit;

namespace DAQmxAssistantWizards.Tests
{
    public class WizardTests : System.IDisposable
    {
        private const string TaskVsz = "DAQmx Task.vsz";
        private const string UserCodeVsz = "DAQmx User Code.vsz";
        /// <summary>
        /// xUnit builds a new instance for each fact, so every test gets its own folders, and
        /// Dispose deletes them afterwards.
        /// </summary>
        private readonly WizardRun _run = new WizardRun();

        public void Dispose()
        {
            _run.Dispose();
        }

        [Fact]
        public void TaskWizardAddsNewProjectTaskWithSafeClassName()
        {
            // The steps click Next on the first window and Finish on the summary. The item name
            // "My-Task 1" becomes the class name CMyTask1, with the hyphen and space dropped.
            Assert.Equal(wizardResult.wizardResultSuccess, _run.Run(TaskVsz, false, "My-Task 1.mxb", "Next >", "Finish"));

            Assert.Equal(File.ReadAllText(Path.Combine(WizardRun.Templates, "NewTask.mxb")), _run.Read("My-Task 1.mxb"));
            Assert.Contains("class CMyTask1 : public CNiDAQmxTask", _run.Read("My-Task 1.h"));
            Assert.Contains("CMyTask1::CMyTask1()", _run.Read("My-Task 1.cpp"));
            // Console.WriteLine ends lines with "\r\n" on Windows, so "\r" is stripped before the
            // order of adds and the editor opening is compared.
            Assert.Contains("Added My-Task 1.mxb\nAdded My-Task 1.h\nAdded My-Task 1.cpp\nOpened My-Task 1.mxb", _run.Output.Replace("\r", ""));
        }

        [Fact]
        public void TaskWizardCopiesGlobalTask()
        {
            Assert.Equal(wizardResult.wizardResultSuccess, _run.Run(TaskVsz, false, "MyTask.mxb", "Copy a global task:", "Voltage", "Next >", "Finish"));

            Assert.Equal("channel=Dev1/ai0\nchannel=Dev1/ai1\n", _run.Read("MyTask.mxb"));
            Assert.Contains("class CMyTask : public CNiDAQmxTask", _run.Read("MyTask.h"));
        }

        [Fact]
        public void TaskWizardDoAllCopiesEveryGlobalTask()
        {
            // With doAll set, every global task is turned into a project task and the picked one
            // does not matter. The count of 6 is 2 tasks times 3 files: .mxb, .h and .cpp.
            _run.Run(TaskVsz, true, "MyTask.mxb", "Copy a global task:", "Counter", "Next >", "Finish");

            Assert.Equal("channel=Dev2/ctr0\n", _run.Read("Counter.mxb"));
            Assert.Contains("class CVoltage : public CNiDAQmxTask", _run.Read("Voltage.h"));
            // The item name is not used when doAll is set.
            Assert.False(File.Exists(Path.Combine(_run.Project, "MyTask.mxb")));
            Assert.Equal(6, Regex.Matches(_run.Output, "Added").Count);
        }

        [Fact]
        public void UserCodeWizardGeneratesCodeForGlobalTaskAndIncludesComponentsOnce()
        {
            Assert.Equal(wizardResult.wizardResultSuccess, _run.Run(UserCodeVsz, false, "MyCode.cpp", "Voltage", "Next >", "Finish"));

            string source = _run.Read("MyCode.cpp");
            Assert.Contains("new CNiDAQmxTask(CNiDAQmxSystem::LoadTask(\"Voltage\"))", source);
            Assert.Contains("\"Dev1/ai0, Dev1/ai1\"", source);
            Assert.Contains("class CMyCode\n", _run.Read("MyCode.h"));
            Assert.Contains("class CMyCodeDlg : public CDialog", _run.Read("MyCodeDlg.h"));
            Assert.Contains("IDD_CMyCode_DLG DIALOGEX", _run.Read("MyCodeDlg.rc"));
            Assert.Contains("#define IDD_CMyCode_DLG", _run.Read("MyCodeDlgResource.h"));
            Assert.Contains("CMyCodeDlg::OnStart()", _run.Read("MyCodeDlg.cpp"));
            // stdafx.h already holds the NiCommon include, so only the NiDAQmx line is added. The
            // wizard ends it with Environment.NewLine.
            Assert.Equal("#include \"NiCommon.h\"\n#include \"NiDAQmx.h\"" + System.Environment.NewLine, _run.Read("stdafx.h"));
            Assert.Equal(6, Regex.Matches(_run.Output, "Added").Count);
            // Of the 6 files added, only these 4 are opened in an editor, in this order.
            Assert.Equal(new[] { "MyCode.cpp", "MyCode.h", "MyCodeDlg.cpp", "MyCodeDlg.h" },
                Regex.Matches(_run.Output, @"Opened (\S+)").Cast<Match>().Select(m => m.Groups[1].Value));
        }

        [Fact]
        public void UserCodeWizardUsesProjectTaskClass()
        {
            _run.Run(TaskVsz, false, "MyTask.mxb", "Next >", "Finish");

            // The project task made by the first run shows up in the list under its class name.
            Assert.Equal(wizardResult.wizardResultSuccess, _run.Run(UserCodeVsz, false, "MyCode.cpp", "CMyTask", "Next >", "Finish"));

            Assert.Contains("#include \"MyTask.h\"", _run.Read("MyCode.h"));
            Assert.Contains("m_task(new CMyTask())", _run.Read("MyCode.cpp"));
        }

        [Fact]
        public void UserCodeWizardDoAllGeneratesCodeForEveryTask()
        {
            _run.Run(TaskVsz, false, "MyTask.mxb", "Next >", "Finish");

            _run.Run(UserCodeVsz, true, "All.cpp", "Voltage", "Next >", "Finish");

            Assert.Contains("new CMyTask()", _run.Read("MyTask Project User Code.cpp"));
            Assert.Contains("LoadTask(\"Counter\")", _run.Read("Counter Global User Code.cpp"));
            Assert.Contains("Channels: Dev1/ai0, Dev1/ai1", _run.Read("Voltage Global User CodeDlg.rc"));
            // 18 is 3 tasks, namely MyTask from the project plus the two global tasks, times the 6
            // files each.
            Assert.Equal(18, Regex.Matches(_run.Output, "Added").Count);
        }

        [Fact]
        public void SummaryHelpReachesHostAndCancelWritesNothing()
        {
            Assert.Equal(wizardResult.wizardResultCancel, _run.Run(TaskVsz, false, "MyTask.mxb", "Next >", "Help", "Cancel"));

            Assert.Equal("Help FUseDAQTask", _run.Output.Trim());
            // Only the stdafx.h written by WizardRun is left in the project.
            Assert.Single(Directory.GetFiles(_run.Project));
        }

        [Fact]
        public void NextStaysOffUntilTaskIsPicked()
        {
            _run.Run(TaskVsz, false, "MyTask.mxb", "Copy a global task:", "Voltage", "Cancel");
            _run.Run(UserCodeVsz, false, "MyCode.cpp", "Voltage", "Cancel");

            // NextStates is recorded before each step on a window that has Next. The Task wizard
            // gives true, then false once "Copy a global task:" is checked with no task picked,
            // then true after picking Voltage. The User Code wizard gives false before a task is
            // picked and true after.
            Assert.Equal(new[] { true, false, true, false, true }, _run.NextStates);
        }

        [Fact]
        public void ExistingFileOrInvalidNameIsRefusedAndKept()
        {
            File.WriteAllText(Path.Combine(_run.Project, "MyCode.h"), "mine");
            File.WriteAllText(Path.Combine(_run.Project, "My-Code.cpp"), "mine too");

            // The only step, "OK", closes the error dialog. Its button text is why each entry in
            // Errors ends in " OK".
            Assert.Equal(wizardResult.wizardResultFailure, _run.Run(UserCodeVsz, false, "MyCode.cpp", "OK"));
            Assert.Equal(wizardResult.wizardResultFailure, _run.Run(UserCodeVsz, false, "My-Code.cpp", "OK"));

            Assert.Equal(new[] { "File MyCode.h already exists in the project. OK", "My-Code is not a valid .NET identifier. OK" }, _run.Errors);
            Assert.Equal("mine", _run.Read("MyCode.h"));
            Assert.Equal("mine too", _run.Read("My-Code.cpp"));
            // 3 files are stdafx.h plus the two files written above.
            Assert.Equal(3, Directory.GetFiles(_run.Project).Length);
        }

        [Fact]
        public void FailureHalfWayRollsBackGeneratedFiles()
        {
            string template = Path.Combine(WizardRun.Templates, "mstudioExampleCodeStyle", "VC", "DlgResourceHeader.xsl");
            // Removing a template makes generation fail partway through. The finally block puts
            // the template back, because the Templates folder is shared by all tests.
            File.Move(template, template + ".moved");
            try
            {
                Assert.Equal(wizardResult.wizardResultFailure, _run.Run(UserCodeVsz, false, "MyCode.cpp", "Voltage", "Next >", "Finish", "OK"));
            }
            finally
            {
                File.Move(template + ".moved", template);
            }

            Assert.StartsWith("An unknown error occurred.", _run.Errors.Single());
            Assert.Single(Directory.GetFiles(_run.Project));
        }
    }
}
