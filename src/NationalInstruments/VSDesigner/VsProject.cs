using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using EnvDTE;

namespace NationalInstruments.VSDesigner
{
    /// <summary>
    /// A Visual Studio project, with the classes that its header files declare.
    /// </summary>
    public class VsProject
    {
        private const string CSharpKind = "{FAE04EC0-301F-11D3-BF4B-00C04F79EFBC}";
        private const string VBKind = "{F184B08F-C81C-45F6-A57F-5ABD9991F28F}";
        private const string VcKind = "{8BC9CEB8-8B4A-11D0-8D11-00A0C91BC942}";
        private static readonly Regex ClassDeclaration = new Regex(@"\bclass\s+(\w+)\s*:\s*public\s+(\w+)");

        private readonly Project _project;
        /// <summary>
        /// Each declared class with its base class and the item that declares it.
        /// </summary>
        private readonly List<Tuple<string, string, ProjectItem>> _codeTypes = new List<Tuple<string, string, ProjectItem>>();

        public VsProject(Project project)
        {
            _project = project;
        }

        public Project Project
        {
            get { return _project; }
        }

        public bool IsCSharp
        {
            get { return IsKind(CSharpKind); }
        }

        public bool IsVB
        {
            get { return IsKind(VBKind); }
        }

        public bool IsVc
        {
            get { return IsKind(VcKind); }
        }

        /// <summary>
        /// The project's language: VC, CSharp, VB, or the project kind for any other.
        /// </summary>
        public string Type
        {
            get { return IsVc ? "VC" : IsCSharp ? "CSharp" : IsVB ? "VB" : _project.Kind; }
        }

        private bool IsKind(string kind)
        {
            return String.Equals(_project.Kind, kind, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Reads again the classes that the project's header files declare.
        /// </summary>
        public void RefreshCodeTypeList()
        {
            _codeTypes.Clear();
            foreach (ProjectItem item in _project.ProjectItems)
            {
                if (!item.Name.EndsWith(".h", StringComparison.OrdinalIgnoreCase))
                    continue;
                foreach (Match match in ClassDeclaration.Matches(File.ReadAllText(item.get_FileNames(1))))
                    _codeTypes.Add(Tuple.Create(match.Groups[1].Value, match.Groups[2].Value, item));
            }
        }

        /// <summary>
        /// Names of the classes declared with the base class.
        /// </summary>
        public string[] GetDerivedFromItemList(string baseClass)
        {
            return _codeTypes.FindAll(type => type.Item2 == baseClass).ConvertAll(type => type.Item1).ToArray();
        }

        /// <summary>
        /// The item whose file declares the class, or null.
        /// </summary>
        public ProjectItem GetItemContaining(string className)
        {
            Tuple<string, string, ProjectItem> type = _codeTypes.Find(t => t.Item1 == className);
            return type == null ? null : type.Item3;
        }

        /// <summary>
        /// The item with the file name, or null.
        /// </summary>
        public ProjectItem GetProjectItem(string fileName)
        {
            foreach (ProjectItem item in _project.ProjectItems)
            {
                if (String.Equals(item.Name, fileName, StringComparison.OrdinalIgnoreCase))
                    return item;
            }
            return null;
        }
    }
}
