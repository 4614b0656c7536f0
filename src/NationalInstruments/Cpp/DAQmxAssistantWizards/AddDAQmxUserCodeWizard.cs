/*
 * Generates user-side C++ code, plus a dialog class, its resource script and its resource header,
 * for a DAQmx task that a project already defines or for a global task. Initialize checks the
 * class name, reads the required component names from the custom parameters and derives six output
 * paths from the item name. ShowDialog records the chosen task and its type. Execute calls
 * ProcessTemplate, which gathers template paths and XSL substitutions from the task
 * (GetProjectTaskExampleCode or GetGlobalTaskExampleCode into GetExampleCodeInfo), then has
 * ProcessTemplates render the six files. Execute then selects the required components, adds the
 * files to the project and opens the code files. RollBack deletes any of the six files that exist.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;

using NationalInstruments.VSDesigner;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Collections;
using NationalInstruments.Cpp.Common;
using Microsoft.VisualStudio.VCProjectEngine;
using NationalInstruments.VSDesigner.VS;
using NationalInstruments.VSDesigner.Wizards;
using EnvDTE;
using MxLib = NationalInstruments.VSDesigner;
using NationalInstruments.VSDesigner.Utilities;
using System.Xml.Xsl;
using System.Runtime.InteropServices;
using System.Collections.Specialized;
using NationalInstruments.DAQmx.Common;
using NationalInstruments.VSDesigner.ErrorHandling;
using NationalInstruments.VSDesigner.UI;


namespace NationalInstruments.Cpp.DAQmxAssistantWizards
{
	/// <summary>
	/// Wizard to create the C++ User Side Code.
	/// </summary>
    [ComVisible(true), CLSCompliant(false)]
    [Guid("1DAB26A4-1B07-496c-8357-FBA81185C5D5")]
    [ProgId("NationalInstruments.Cpp.DAQmxAssistantWizards.AddDAQmxUserCodeWizard2")]
    public class AddDAQmxUserCodeWizard : VsAddNewItemWizard, IDTWizard
	{
        #region constants

        const string EmptyString = "";
        const string DotValue = ".";

        const string HeaderExtension = ".h";
        const string CppExtension = ".cpp"; 

        const string RCExtension = ".rc";

        const string OpenParenQuote = "(\"";
        const string CloseParenQuote = "\")";

        const string DataFileName = "Data.xml";
        const string TaskClassName = "CNiDAQmxTask";
        const string GlobalTaskCreationStatement = "CNiDAQmxSystem::LoadTask";

        const string ClassNameParameter = "ClassName";
        const string TaskNameParameter = "DAQmxTaskName";
        const string ConstructorArgParameter = "DAQmxConstructorArg";
        const string ConfigureCallParameter = "DAQmxConfigureCall";
        const string HeaderFileArgParameter = "HeaderFile";
        const string DAQmxTaskNameHeaderArgParameter = "IncludeDAQmxTaskNameHeader";
        
        const string TaskTypeSetting = "TASK_TYPE";
        const string SelectedItemSetting = "SELECTED_ITEM";

        /// <summary>
        /// Each template name is appended to TemplateDir + TemplateName by GetExampleCodeInfo to
        /// form a full XSL template path.
        /// </summary>
        const string SourceFileName = "Source.xsl";
        const string HeaderFileName = "Header.xsl";
        const string DlgSourceFileName = "DlgSource.xsl";
        const string DlgHeaderFileName = "DlgHeader.xsl";
        const string DlgRCFileName = "DlgResource.xsl";
        const string DlgResourceHeaderFileName = "DlgResourceHeader.xsl";

		const string ExampleCodeTest     = "Test";

        const string ConfigureCallValue = "Configure";
        const string ConfigureStartValue = "Start";

        #endregion

        /// <summary>
        /// Template paths, filled by GetExampleCodeInfo; they stay null until one of the
        /// Get*ExampleCode methods has run.
        /// </summary>
        string _sourceFileTemplate = null;
        string _headerFileTemplate = null;
        string _dlgSourceFileTemplate = null;
        string _dlgHeaderFileTemplate = null;
        string _dlgRCFileTemplate = null;
        string _dlgResourceHeaderFileTemplate = null;

        /// <summary>
        /// Output paths, set first by Initialize and reset for each task in the DoAll loop;
        /// ProcessTemplates, AddToProject and RollBack all act on whatever they hold at the time.
        /// </summary>
        string _sourceFilePath = null;
        string _headerFilePath = null;
        string _dlgSourceFilePath = null;
        string _dlgHeaderFilePath = null;
        string _dlgRCFilePath = null;
        string _dlgResourceHeaderFilePath = null;

        /// <summary>
        /// XSL parameters describing the task. For a global task _taskName is replaced with the
        /// task class name and the real name moves into _constructorArg.
        /// </summary>
        string _taskName = null;
        string _constructorArg = null;
        string _taskHeaderFileInclude = null;
        SelectDAQmxItemStepWindow.TaskType _taskType = SelectDAQmxItemStepWindow.TaskType.Project;

        /// <summary>
        /// Extra XSL parameters supplied by the task, rebuilt on every GetExampleCodeInfo call;
        /// PopulateParams needs it to be non-null.
        /// </summary>
        StringDictionary _substitutions = null;
        /// <summary>
        /// Custom parameters from this index onward are names of required components; Initialize
        /// copies them into _requiredComponents.
        /// </summary>
        private const int RequiredComponentsIndex = 2;
        private string[] _requiredComponents = null;
        
        /// <summary>
        /// Default constructor
        /// </summary>
        public AddDAQmxUserCodeWizard()
        {
        }       

        /// <summary>
        /// Returns null when Data.xml is absent. The path is built by plain concatenation, so
        /// TemplateDir must end with a separator.
        /// </summary>
        public string DataFile
        {
            get
            {
                string dataFile = TemplateDir + DataFileName;
                if (System.IO.File.Exists(dataFile))
                    return dataFile;
                return null;
            }
        }

        /// <summary>
        /// Only C#, VB and C++ projects can pass; any other project type returns false, so
        /// Initialize throws. For C++, a name is valid only if CreateSafeName returns it unchanged,
        /// e.g. "My-Code" would be altered and so rejected.
        /// </summary>
        public bool IsValidClassName(VsProject project, string className)
        {
            bool result = false;
            ICodeGenerator generator = null;
            if(project.IsCSharp)
            {
                generator = new Microsoft.CSharp.CSharpCodeProvider().CreateGenerator();
                result = generator.IsValidIdentifier(className);
            }
            else if(project.IsVB)
            {
                generator = new Microsoft.VisualBasic.VBCodeProvider().CreateGenerator();
                result = generator.IsValidIdentifier(className);
            }
            else if(project.IsVc)
            {
                string clsName = VcLanguage.CreateSafeName(className);
                result = clsName == className;
            }
            return result;
        }

        /// <summary>
        /// This method takes parameters of the Wizard and initialzes internal variables
        /// </summary>
        /// <param name="contextParams"></param>
        /// <param name="customParams"></param>
        /// <returns>A value that represents the result of the dialog</returns>
        protected override wizardResult Initialize(object[] contextParams, object[] customParams)
        {
            wizardResult result = wizardResult.wizardResultCancel;
            if((result = base.Initialize(contextParams,customParams)) != wizardResult.wizardResultSuccess)
                return result;
            //Ensure the userc code identifier is valid.
            string className = Path.GetFileNameWithoutExtension(FileName);
            if(!IsValidClassName(Project,className))
                throw new MStudioException(String.Format(NationalInstruments.Cpp.DAQmxAssistantWizards.Resources.Strings.AddItemWizard.InvalidIdentifier, className));
            // Assumes at least two custom parameters; with five, indexes 2 to 4 give three
            // component names. Entries that are not strings become null.
            _requiredComponents = new string[customParams.Length - RequiredComponentsIndex];
            for (int i = 0 ; i < _requiredComponents.Length; i ++)
                _requiredComponents[i] = customParams[i + RequiredComponentsIndex] as string;
            // ProjectPath is joined by concatenation, so for FileName "Foo" the six outputs are
            // Foo.cpp, Foo.h, FooDlg.cpp, FooDlg.h, FooDlg.rc and FooDlgResource.h.
            _sourceFilePath = ProjectPath + FileName + CppExtension;
            _headerFilePath = ProjectPath + FileName + HeaderExtension;
            _dlgSourceFilePath = ProjectPath + FileName + "Dlg.cpp";
            _dlgHeaderFilePath = ProjectPath + FileName + "Dlg.h";
            _dlgRCFilePath = ProjectPath + FileName + "Dlg.rc";
            _dlgResourceHeaderFilePath = ProjectPath + FileName + "DlgResource.h";
            // We need to refresh the code types here, because it will not be updated if you only add files.
            Project.RefreshCodeTypeList();
            return result;
        }

        /// <summary>
        /// This method validates Itempath, checks for the existence of source and header file
        /// </summary>
        /// <returns></returns>
		protected override wizardResult ValidateSettings()
		{
            // All six generated paths are checked, so the wizard stops if any one of them already
            // exists.
            return CheckFilesExist(
                _sourceFilePath,
                _headerFilePath,
                _dlgSourceFilePath,
                _dlgHeaderFilePath,  
                _dlgRCFilePath,
                _dlgResourceHeaderFilePath);
        }
        /// <summary>
        /// This method process the XSLT files and adds source and header file to the project
        /// </summary>
        /// <returns></returns>
        protected override wizardResult Execute()
        {
            wizardResult result = wizardResult.wizardResultCancel;
            // A non-success result, including the cancel that the DoAll batch returns, skips
            // component setup and the per-item add and open steps below.
            if ((result = ProcessTemplate()) != wizardResult.wizardResultSuccess)
                return result;
            AddRequiredComponents();

            // AddToProject returns null for a file that was not generated. The .rc and resource
            // header files are added but not opened in an editor.
            ProjectItem sourceItem = AddToProject(_sourceFilePath);
            ProjectItem headerItem = AddToProject(_headerFilePath);
            ProjectItem dlgSourceItem = AddToProject(_dlgSourceFilePath);
            ProjectItem dlgHeaderItem = AddToProject(_dlgHeaderFilePath);
            AddToProject(_dlgRCFilePath);
            AddToProject(_dlgResourceHeaderFilePath);
            OpenEditor(sourceItem, EnvDTE.Constants.vsViewKindCode);
            OpenEditor(headerItem, EnvDTE.Constants.vsViewKindCode);
            OpenEditor(dlgSourceItem, EnvDTE.Constants.vsViewKindCode);
            OpenEditor(dlgHeaderItem, EnvDTE.Constants.vsViewKindCode);
            return result;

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
                // The first step offers project classes that derive from CNiDAQmxTask together
                // with the global task names; its selection decides which Get*ExampleCode path
                // ProcessTemplate takes.
                wizDlg.AddWizardStepWindow(new SelectDAQmxItemStepWindow(Project.GetDerivedFromItemList(TaskClassName), DAQmxUtils.GetList(DAQmxUtils.QueryType.Task, null)));

                // This name has spaces removed but is not made safe, unlike the class name in
                // AddDAQmxAssistantTaskWizard.
                string fileName = StringUtil.RemoveSpace(Path.GetFileNameWithoutExtension(ItemPath));
                string taskSummaryText = String.Format(NationalInstruments.Cpp.DAQmxAssistantWizards.Resources.Strings.CodeGeneration.UserCodeSummary, fileName);
                wizDlg.AddWizardStepWindow(new NewTaskSummaryStepWindow(taskSummaryText, "FUseDAQTask"));

                result = wizDlg.ShowDialog(VsDTE.WindowHandle);
                // Cancel pressed
                if (result != wizardResult.wizardResultSuccess)
                    return result;
				
                _taskName = (string) wizDlg.WizardSettings[SelectedItemSetting];				
                _taskType = (SelectDAQmxItemStepWindow.TaskType) wizDlg.WizardSettings[TaskTypeSetting];
				
            }
			return result;
		}

        /// <summary>
        /// The parameterless base hook adds nothing here; files are added through the path overload
        /// instead.
        /// </summary>
        protected override ProjectItem AddToProject()
        {
            return null;
        }
        /// <summary>
        /// If a project item with the same file name already exists, that item is reused, so
        /// rerunning the wizard does not add a duplicate entry. A path with no file on disk yields
        /// null.
        /// </summary>
        protected ProjectItem AddToProject(string path)
        {
            if (!System.IO.File.Exists(path))
                return null;
            ProjectItem item = Project.GetProjectItem(Path.GetFileName(path));
            if (item == null)
                item = ProjectItems.AddFromFile(path);
            return item;
        }

        /// <summary>
        /// ClassName is derived from ItemPath when this runs; for example ItemPath "...\AnalogIn
        /// Project User Code.cpp" gives "CAnalogInProjectUserCode". The DoAll loop therefore sets
        /// ItemPath before calling ProcessTemplates.
        /// </summary>
        protected void PopulateParams(XslProcessor xslProcessor)
        {
            xslProcessor.AddParam(ClassNameParameter,"C" + StringUtil.RemoveSpace(Path.GetFileNameWithoutExtension(ItemPath)));
            xslProcessor.AddParam(TaskNameParameter,_taskName);
            xslProcessor.AddParam(ConstructorArgParameter,_constructorArg);
            xslProcessor.AddParam(HeaderFileArgParameter,Path.GetFileNameWithoutExtension(_headerFilePath));
            xslProcessor.AddParam(DAQmxTaskNameHeaderArgParameter,_taskHeaderFileInclude);


            // Task-supplied substitutions are added after the fixed parameters.
            foreach (DictionaryEntry kvp in _substitutions)
                xslProcessor.AddParam(kvp.Key as string, kvp.Value as string);
        }

 
        /// <summary>
        /// Keeps the text after the last colon, so "A::B" gives "B"; a name with no colon is
        /// returned unchanged.
        /// </summary>
        string RemoveNamespace(string name)
        {
            int index = name.LastIndexOf(":");
            if (index >= 0)
                return name.Substring(index + 1);
            return name;
        }


        protected override wizardResult ProcessTemplate()
        {
            wizardResult result = wizardResult.wizardResultSuccess;
            if (DoAll)
            {
                // The progress dialog counts both lists, so it finishes after every project class
                // and every global task has been processed.
                string[] taskStatementList = Project.GetDerivedFromItemList(TaskClassName);
                string[] taskList = DAQmxUtils.GetList(DAQmxUtils.QueryType.Task, null);
                using (MStudioProgressDlg progressDlg = new MStudioProgressDlg(taskStatementList.Length + taskList.Length))
                {
                    progressDlg.Show();

                    string fileName = null;

                    foreach (string taskStatement in taskStatementList)
                    {
                        try
                        {
                            // For a project task, _taskName is the class name.
                            // GetProjectTaskExampleCode uses it to find the header item and the
                            // .mxb file beside it.
                            _taskName = taskStatement;
                            GetProjectTaskExampleCode();
                            ProjectItem projectTask = Project.GetItemContaining(taskStatement);
                            // The output base name comes from the file that contains the class,
                            // e.g. "AnalogIn.h" gives "AnalogIn Project User Code".
                            string projectTaskFile = Path.GetFileNameWithoutExtension(projectTask.get_FileNames(1));
                            fileName = projectTaskFile + " Project User Code";

                            _sourceFilePath = ProjectPath + fileName + CppExtension;
                            _headerFilePath = ProjectPath + fileName + HeaderExtension;
                            _dlgSourceFilePath = ProjectPath + fileName + "Dlg.cpp";
                            _dlgHeaderFilePath = ProjectPath + fileName + "Dlg.h";
                            _dlgRCFilePath = ProjectPath + fileName + "Dlg.rc";
                            _dlgResourceHeaderFilePath = ProjectPath + fileName + "DlgResource.h";


                            ItemPath = _sourceFilePath;
							ProcessTemplates();
                            AddToProject(_sourceFilePath);
                            AddToProject(_headerFilePath);
                            AddToProject(_dlgSourceFilePath);
                            AddToProject(_dlgHeaderFilePath);
                            AddToProject(_dlgRCFilePath);
                            AddToProject(_dlgResourceHeaderFilePath);
                            
                        }
                        catch (MStudioException ex)
                        {
                            // An error on one task is shown and the loop moves on; the progress
                            // bar advances either way.
                            using (ErrorDialog ed = new ErrorDialog(ex))
                                ed.ShowDialog();
                        }
                        progressDlg.PerformStep();
                    }

                    foreach (string task in taskList)
                    {
                        try
                        {
                            // _taskName is reset from the list on each pass, because
                            // GetGlobalTaskExampleCode replaces it with the class name. The output
                            // names come from the local task value, e.g. "Volt" gives "Volt Global
                            // User Code.cpp".
                            _taskName = task;
                            GetGlobalTaskExampleCode();
                            fileName = task + " Global User Code";

                            _sourceFilePath = ProjectPath + fileName + CppExtension;
                            _headerFilePath = ProjectPath + fileName + HeaderExtension;
                            _dlgSourceFilePath = ProjectPath + fileName + "Dlg.cpp";
                            _dlgHeaderFilePath = ProjectPath + fileName + "Dlg.h";
                            _dlgRCFilePath = ProjectPath + fileName + "Dlg.rc";
                            _dlgResourceHeaderFilePath = ProjectPath + fileName + "DlgResource.h";

                            ItemPath = _sourceFilePath;
                            ProcessTemplates();

                            AddToProject(_sourceFilePath);
                            AddToProject(_headerFilePath);
                            AddToProject(_dlgSourceFilePath);
                            AddToProject(_dlgHeaderFilePath);
                            AddToProject(_dlgRCFilePath);
                            AddToProject(_dlgResourceHeaderFilePath);
                            
                        }
                        catch (MStudioException ex)
                        {
                            using (ErrorDialog ed = new ErrorDialog(ex))
                                ed.ShowDialog();
                        }
                        progressDlg.PerformStep();
                    }
                }
                // Cancel is returned after the batch, so Execute skips its single-item steps; the
                // batch loops have already added their own files.
                return wizardResult.wizardResultCancel;
            }
            else
            {

                // The task type from ShowDialog picks how template paths and substitutions are
                // gathered; this must happen before ProcessTemplates uses them.
                switch (_taskType)
                {						
						
                    case SelectDAQmxItemStepWindow.TaskType.Global:
                        GetGlobalTaskExampleCode();
                        break;

                    case SelectDAQmxItemStepWindow.TaskType.Project:
                        GetProjectTaskExampleCode();
                        break;
                }
				ProcessTemplates();
            }
            return result;   
        }

		private void ProcessTemplates()
		{
            // A fresh processor per call keeps parameters from one task out of the next in the
            // DoAll loops.
            XslProcessor xslProcessor = new XslProcessor();
            PopulateParams(xslProcessor);

            // The items might already exist in the project, but we have not deleted them.
            // Therefore we need to make sure that the items are not around or else the file cannot
            // generate.  As you cancel this wizard and rerun it the changes will be reflected.
            if (System.IO.File.Exists(_sourceFilePath))
            {
                System.IO.File.Delete(_sourceFilePath);
            }
            if (System.IO.File.Exists(_headerFilePath))
            {
                System.IO.File.Delete(_headerFilePath);
            }
            if (System.IO.File.Exists(_dlgSourceFilePath))
            {
                System.IO.File.Delete(_dlgSourceFilePath);
            }
            if (System.IO.File.Exists(_dlgHeaderFilePath))
            {
                System.IO.File.Delete(_dlgHeaderFilePath);
            }
            if (System.IO.File.Exists(_dlgRCFilePath))
            {
                System.IO.File.Delete(_dlgRCFilePath);
            }
            if (System.IO.File.Exists(_dlgResourceHeaderFilePath))
            {
                System.IO.File.Delete(_dlgResourceHeaderFilePath);
            }
            
			// generate the source and header files

            xslProcessor.GenerateFileFromTemplate(DataFile, _sourceFileTemplate, _sourceFilePath);
            // All six outputs are rendered from the same data file and parameter set, each with
            // its own template.
            xslProcessor.GenerateFileFromTemplate(DataFile, _headerFileTemplate, _headerFilePath);
            xslProcessor.GenerateFileFromTemplate(DataFile, _dlgSourceFileTemplate, _dlgSourceFilePath);
            xslProcessor.GenerateFileFromTemplate(DataFile, _dlgHeaderFileTemplate, _dlgHeaderFilePath);
            xslProcessor.GenerateFileFromTemplate(DataFile, _dlgRCFileTemplate, _dlgRCFilePath);
            xslProcessor.GenerateFileFromTemplate(DataFile, _dlgResourceHeaderFileTemplate, _dlgResourceHeaderFilePath);
            
		}
        
        /// <summary>
        /// Open the .c/.cpp file of the newly added component. Usually after ProjectItemAdded() is called.
        /// </summary>
        /// <param name="newItem"></param>
        protected override void OpenEditor(ProjectItem newItem, string kind)
        {
            Window window = newItem.Open(kind);
            // Unlike the override in AddDAQmxAssistantTaskWizard, this assumes Open returns a
            // window.
            window.Activate();
            window.SetFocus();
            window.Visible = true;
        }
        
        protected override void AddRequiredComponents()
        {
            // Each required component is marked selected along with every entry in its
            // Dependencies list. Names that match no component are ignored, and the updater then
            // applies the selection to the project.
            CppComponentLoader loader = new CppProject(VsDTE.ActiveProject.Object as VCProject).GetComponents();
            foreach (CppComponent component in loader.AllComponents)
            {
                foreach (string s in _requiredComponents)
                {
                    if (s == component.Name)
                    {
                        component.IsSelected = true;
                        //check all the dependencies
                        foreach (CppComponent cmp in component.Dependencies)
                        {
                            if (!cmp.IsSelected)
                            {
                                cmp.IsSelected = true;
                            }
                        }
                    }
                }
            }
            CppProjectUpdater updater = new CppProjectUpdater(Project.Project);
            updater.Update(loader);
        }		

        protected override void RollBack()
        {
            // Removes whichever of the six outputs exist, using the paths current at the time,
            // before the base rollback runs.
            if (System.IO.File.Exists(_sourceFilePath))
            {
                System.IO.File.Delete(_sourceFilePath);
            }
            if (System.IO.File.Exists(_headerFilePath))
            {
                System.IO.File.Delete(_headerFilePath);
            }
            if (System.IO.File.Exists(_dlgSourceFilePath))
            {
                System.IO.File.Delete(_dlgSourceFilePath);
            }
            if (System.IO.File.Exists(_dlgHeaderFilePath))
            {
                System.IO.File.Delete(_dlgHeaderFilePath);
            }
            if (System.IO.File.Exists(_dlgRCFilePath))
            {
                System.IO.File.Delete(_dlgRCFilePath);
            }
            if (System.IO.File.Exists(_dlgResourceHeaderFilePath))
            {
                System.IO.File.Delete(_dlgResourceHeaderFilePath);
            }
			
            base.RollBack();
		}

		private void GetExampleCodeInfo(MxwTask task)
		{
			// A new dictionary on each call keeps one task's substitutions from leaking into the
			// next.
			_substitutions = new StringDictionary();
			// Generates Templates Based on Task Config type changes the TemplateName value
			string genExampleCodeDirName = TemplateName;
			// The task reports the example-code directory for its configuration through the out
			// argument, and that value replaces TemplateName. The template paths below therefore
			// follow the task, not the wizard's original template name.
			task.GetExampleCodeInfo(MxwTask.CodeStyle.mstudioExampleCodeStyle, Project.Type, 
				ExampleCodeTest,ExampleCodeTest,null,out genExampleCodeDirName,_substitutions);
			// Use the Generated Example Code template for ProcessTemplates (Actual Codegen)
			TemplateName = genExampleCodeDirName;
            _sourceFileTemplate = TemplateDir + TemplateName + SourceFileName;
            _headerFileTemplate = TemplateDir + TemplateName + HeaderFileName;
            _dlgSourceFileTemplate = TemplateDir + TemplateName + DlgSourceFileName;
            _dlgHeaderFileTemplate = TemplateDir + TemplateName + DlgHeaderFileName;
            _dlgRCFileTemplate = TemplateDir + TemplateName + DlgRCFileName;
            _dlgResourceHeaderFileTemplate = TemplateDir + TemplateName + DlgResourceHeaderFileName;
		}

        private void GetProjectTaskExampleCode()
        {
            // _taskName must be a class that exists in the project, since the item that contains
            // it supplies the include line, e.g. item "AnalogIn.h" gives #include "AnalogIn.h".
            ProjectItem projectTaskHeaderItem = Project.GetItemContaining(_taskName);
            _taskHeaderFileInclude ="#include \"" + projectTaskHeaderItem.Name + "\"";
            // The task's blob is read from the .mxb file that shares the header's base name, e.g.
            // "AnalogIn.mxb".
            ProjectItem projectTaskItem = Project.GetProjectItem(Path.GetFileNameWithoutExtension(projectTaskHeaderItem.Name)+".mxb");
            // This should not happen!
            if (projectTaskItem == null)
                throw new MStudioException("Can't get project item: "+Path.GetFileNameWithoutExtension(projectTaskHeaderItem.Name)+".mxb");
            _constructorArg = string.Empty; // blank for project task usage
            MxbFileData mxb = new MxbFileData();
            mxb.ReadFile(projectTaskItem.get_FileNames(1));
            using(MxwTask mxw = new MxwTask(mxb.Blob))
            {
				GetExampleCodeInfo(mxw);
            }
        }

        private void GetGlobalTaskExampleCode()
        {
            string taskCreationString = _taskName;
            // For global task "Volt", the constructor argument becomes
            // CNiDAQmxSystem::LoadTask("Volt") and _taskName becomes CNiDAQmxTask. The original
            // name is kept in taskCreationString so the task ID can still be looked up.
            _constructorArg = GlobalTaskCreationStatement + OpenParenQuote + _taskName + CloseParenQuote;
			_taskName = TaskClassName;
            _taskHeaderFileInclude = string.Empty; //blank for global task usage
            using (MxwTask mxw = new MxwTask(DAQmxUtils.GetTaskID(taskCreationString), MxwTask.TaskStyle.DAQmxAssistant))
            {
            	GetExampleCodeInfo(mxw);
            }
        }

        /// <summary>
        /// The COM entry point forwards to the base wizard's Execute, which drives the overridden
        /// steps above.
        /// </summary>
        void IDTWizard.Execute(object Application, IntPtr hwndOwner, ref object[] ContextParams, ref object[] CustomParams, ref wizardResult retval)
        {
            base.Execute(Application, hwndOwner, ref ContextParams, ref CustomParams, ref retval);
        }
	}
}
