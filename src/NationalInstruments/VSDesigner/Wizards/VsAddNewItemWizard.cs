using System;
using System.IO;
using EnvDTE;
using NationalInstruments.VSDesigner.ErrorHandling;
using NationalInstruments.VSDesigner.UI;
using NationalInstruments.VSDesigner.VS;

namespace NationalInstruments.VSDesigner.Wizards
{
    /// <summary>
    /// Base of the add-item wizards that Visual Studio starts: it reads the parameters, then runs
    /// Initialize, ValidateSettings, ShowDialog and Execute until one of them does not succeed.
    /// </summary>
    public abstract class VsAddNewItemWizard : IDTWizard
    {
        /// <summary>
        /// Context parameter positions of an add-item wizard.
        /// </summary>
        private const int ProjectItemsIndex = 2;
        private const int LocalDirectoryIndex = 3;
        private const int ItemNameIndex = 4;
        /// <summary>
        /// Custom parameter positions, the Param lines of the .vsz file.
        /// </summary>
        private const int TemplateNameIndex = 0;
        private const int DoAllIndex = 1;

        public VsProject Project { get; private set; }
        public ProjectItems ProjectItems { get; private set; }
        /// <summary>
        /// The folder of the new item, ending in a separator.
        /// </summary>
        public string ProjectPath { get; private set; }
        /// <summary>
        /// The item name without its extension.
        /// </summary>
        public string FileName { get; private set; }
        public string ItemPath { get; set; }
        public string TemplateName { get; set; }
        /// <summary>
        /// Set by a "true" second custom parameter: the wizard then works on every task at once.
        /// </summary>
        public bool DoAll { get; private set; }

        /// <summary>
        /// The Templates folder beside this assembly, ending in a separator.
        /// </summary>
        public static string TemplateDir
        {
            get
            {
                return Path.Combine(Path.GetDirectoryName(typeof(VsAddNewItemWizard).Assembly.Location), "Templates")
                    + Path.DirectorySeparatorChar;
            }
        }

        public void Execute(object Application, IntPtr hwndOwner, ref object[] ContextParams, ref object[] CustomParams, ref wizardResult retval)
        {
            VsDTE.DTE = (DTE)Application;
            bool validated = false;
            try
            {
                retval = Initialize(ContextParams, CustomParams);
                if (retval == wizardResult.wizardResultSuccess)
                    retval = ValidateSettings();
                validated = retval == wizardResult.wizardResultSuccess;
                if (retval == wizardResult.wizardResultSuccess)
                    retval = ShowDialog();
                if (retval == wizardResult.wizardResultSuccess)
                    retval = Execute();
            }
            catch (MStudioException ex)
            {
                retval = Fail(ex, validated);
            }
            catch (Exception ex)
            {
                retval = Fail(new MStudioException(NationalInstruments.Cpp.DAQmxAssistantWizards.Resources.Strings.UnknownError, ex.Message), validated);
            }
        }

        /// <summary>
        /// Undoes what the wizard wrote, once its files were found absent, and shows the error.
        /// </summary>
        private wizardResult Fail(MStudioException ex, bool rollBack)
        {
            if (rollBack)
                RollBack();
            using (ErrorDialog dialog = new ErrorDialog(ex))
            {
                dialog.ShowDialog();
            }
            return wizardResult.wizardResultFailure;
        }

        protected virtual wizardResult Initialize(object[] contextParams, object[] customParams)
        {
            ProjectItems = (ProjectItems)contextParams[ProjectItemsIndex];
            Project = new VsProject(ProjectItems.ContainingProject);
            string folder = (string)contextParams[LocalDirectoryIndex];
            ProjectPath = folder.EndsWith(Path.DirectorySeparatorChar.ToString()) ? folder : folder + Path.DirectorySeparatorChar;
            string itemName = (string)contextParams[ItemNameIndex];
            ItemPath = ProjectPath + itemName;
            FileName = Path.GetFileNameWithoutExtension(itemName);
            TemplateName = (string)customParams[TemplateNameIndex];
            DoAll = customParams.Length > DoAllIndex && (string)customParams[DoAllIndex] == "true";
            return wizardResult.wizardResultSuccess;
        }

        /// <summary>
        /// Refuses the item when any of the files exists, naming the first one.
        /// </summary>
        protected wizardResult CheckFilesExist(params string[] paths)
        {
            foreach (string path in paths)
            {
                if (File.Exists(path))
                {
                    using (ErrorDialog dialog = new ErrorDialog(new MStudioException(String.Format(
                        NationalInstruments.Cpp.DAQmxAssistantWizards.Resources.Strings.AddItemWizard.FileNameAlreadyExists, Path.GetFileName(path)))))
                    {
                        dialog.ShowDialog();
                    }
                    return wizardResult.wizardResultFailure;
                }
            }
            return wizardResult.wizardResultSuccess;
        }

        /// <summary>
        /// Writes the item, adds it with the components it needs and opens it.
        /// </summary>
        protected virtual wizardResult Execute()
        {
            wizardResult result = ProcessTemplate();
            if (result != wizardResult.wizardResultSuccess)
                return result;
            AddRequiredComponents();
            ProjectItem item = AddToProject();
            if (item != null)
                OpenEditor(item, Constants.vsViewKindPrimary);
            return result;
        }

        /// <summary>
        /// Copies the template to the item.
        /// </summary>
        protected virtual wizardResult ProcessTemplate()
        {
            File.Copy(TemplateDir + TemplateName, ItemPath);
            return wizardResult.wizardResultSuccess;
        }

        protected virtual ProjectItem AddToProject()
        {
            return ProjectItems.AddFromFile(ItemPath);
        }

        protected virtual void AddRequiredComponents()
        {
        }

        protected virtual void RollBack()
        {
            if (File.Exists(ItemPath))
                File.Delete(ItemPath);
        }

        protected abstract wizardResult ShowDialog();
        protected abstract wizardResult ValidateSettings();
        protected abstract void OpenEditor(ProjectItem newItem, string kind);
    }
}
