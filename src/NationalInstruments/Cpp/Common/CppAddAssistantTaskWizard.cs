using System;
using System.IO;
using EnvDTE;
using NationalInstruments.VSDesigner.Utilities;
using NationalInstruments.VSDesigner.Wizards;

namespace NationalInstruments.Cpp.Common
{
    /// <summary>
    /// Base of the wizards that add an assistant task to a C++ project: the task file with the
    /// header and source of its task class beside it.
    /// </summary>
    public abstract class CppAddAssistantTaskWizard : VsAddNewItemWizard
    {

        public string HeaderPath { get; set; }
        public string SourcePath { get; set; }

        protected override wizardResult Initialize(object[] contextParams, object[] customParams)
        {
            wizardResult result = base.Initialize(contextParams, customParams);
            HeaderPath = Path.ChangeExtension(ItemPath, ".h");
            SourcePath = Path.ChangeExtension(ItemPath, ".cpp");
            return result;
        }

        /// <summary>
        /// Generates the task class files where they are absent, adds them with the task file and
        /// returns the task file's item.
        /// </summary>
        protected override ProjectItem AddToProject()
        {
            XslProcessor xslProcessor = new XslProcessor();
            xslProcessor.AddParam("ClassName", VcLanguage.CreateSafeName("C" + StringUtil.RemoveSpace(Path.GetFileNameWithoutExtension(ItemPath))));
            xslProcessor.AddParam("HeaderFile", Path.GetFileName(HeaderPath));
            if (!File.Exists(HeaderPath))
                xslProcessor.GenerateFileFromTemplate(null, TemplateDir + "TaskHeader.xsl", HeaderPath);
            if (!File.Exists(SourcePath))
                xslProcessor.GenerateFileFromTemplate(null, TemplateDir + "TaskSource.xsl", SourcePath);
            ProjectItem item = ProjectItems.AddFromFile(ItemPath);
            ProjectItems.AddFromFile(HeaderPath);
            ProjectItems.AddFromFile(SourcePath);
            return item;
        }
    }
}
