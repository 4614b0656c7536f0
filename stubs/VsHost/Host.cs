// Stand-in for Visual Studio (the host program, not rebuilt here): a DTE whose one project is a VC
// project over a folder, its items being the folder's files at the start and the files added. It prints each item added, each editor opened
// and each help keyword.
using System;
using System.Collections;
using System.IO;
using EnvDTE;
using Microsoft.VisualStudio.VCProjectEngine;
using Microsoft.VisualStudio.VSHelp;

namespace VsHost
{
    /// <summary>
    /// The DTE.
    /// </summary>
    public class HostDte
    {
        private readonly Project _project;

        public HostDte(string folder)
        {
            _project = Dispatcher.Create<Project>(new HostProject(folder));
        }

        public Project Project
        {
            get { return _project; }
        }

        public EnvDTE.Window MainWindow
        {
            get { return Dispatcher.Create<EnvDTE.Window>(new HostWindow()); }
        }

        public object ActiveSolutionProjects
        {
            get { return new object[] { _project }; }
        }

        public object GetObject(string name)
        {
            if (name != "Help")
                throw new NotImplementedException(name);
            return Dispatcher.Create<Help>(new HostHelp());
        }
    }

    /// <summary>
    /// A VC project over a folder; it serves as EnvDTE.Project, ProjectItems and VCProject.
    /// </summary>
    public class HostProject
    {
        private const string VcProjectKind = "{8BC9CEB8-8B4A-11D0-8D11-00A0C91BC942}";
        private readonly string _folder;
        private readonly ArrayList _items = new ArrayList();

        public HostProject(string folder)
        {
            _folder = Path.GetFullPath(folder);
            foreach (string file in Directory.GetFiles(_folder))
                _items.Add(Dispatcher.Create<ProjectItem>(new HostItem(file)));
        }

        public string Kind
        {
            get { return VcProjectKind; }
        }

        public string Name
        {
            get { return Path.GetFileName(_folder); }
        }

        public string ProjectDirectory
        {
            get { return _folder + Path.DirectorySeparatorChar; }
        }

        public ProjectItems ProjectItems
        {
            get { return Dispatcher.Create<ProjectItems>(this); }
        }

        public Project ContainingProject
        {
            get { return Dispatcher.Create<Project>(this); }
        }

        public object Object
        {
            get { return Dispatcher.Create<VCProject>(this); }
        }

        public ProjectItem AddFromFile(string fileName)
        {
            fileName = fileName.Replace('\\', Path.DirectorySeparatorChar);
            Console.WriteLine("Added " + Path.GetFileName(fileName));
            ProjectItem item = Dispatcher.Create<ProjectItem>(new HostItem(fileName));
            _items.Add(item);
            return item;
        }

        public IEnumerator GetEnumerator()
        {
            return _items.GetEnumerator();
        }
    }

    /// <summary>
    /// A file of the project.
    /// </summary>
    public class HostItem
    {
        private readonly string _path;

        public HostItem(string path)
        {
            _path = path;
        }

        public string Name
        {
            get { return Path.GetFileName(_path); }
        }

        public string get_FileNames(short index)
        {
            return _path;
        }

        public EnvDTE.Window Open(string viewKind)
        {
            Console.WriteLine("Opened " + Name + " " + viewKind);
            return Dispatcher.Create<EnvDTE.Window>(new HostWindow());
        }
    }

    /// <summary>
    /// The main window, or an editor's window.
    /// </summary>
    public class HostWindow
    {
        public IntPtr HWnd
        {
            get { return IntPtr.Zero; }
        }

        public bool Visible { get; set; }

        public void Activate()
        {
        }

        public void SetFocus()
        {
        }
    }

    /// <summary>
    /// The help viewer.
    /// </summary>
    public class HostHelp
    {
        public void DisplayTopicFromF1Keyword(string keyword)
        {
            Console.WriteLine("Help " + keyword);
        }
    }
}
