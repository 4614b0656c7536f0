using System;
using EnvDTE;
using Microsoft.VisualStudio.VSHelp;

namespace NationalInstruments.VSDesigner.VS
{
    /// <summary>
    /// The Visual Studio instance that runs the wizard.
    /// </summary>
    public sealed class VsDTE
    {
        private VsDTE() { }

        /// <summary>
        /// Handed on by the running wizard.
        /// </summary>
        public static DTE DTE { get; internal set; }

        public static IntPtr WindowHandle
        {
            get { return DTE.MainWindow.HWnd; }
        }

        /// <summary>
        /// The first of the projects selected in the solution.
        /// </summary>
        public static Project ActiveProject
        {
            get { return (Project)((Array)DTE.ActiveSolutionProjects).GetValue(0); }
        }

        public static void DisplayTopicFromF1Keyword(string keyword)
        {
            ((Help)DTE.GetObject("Help")).DisplayTopicFromF1Keyword(keyword);
        }
    }
}
