using System;
using System.IO;
using Microsoft.VisualStudio.VCProjectEngine;

namespace NationalInstruments.Cpp.Common
{
    /// <summary>
    /// Brings the selected components into a C++ project.
    /// </summary>
    public class CppProjectUpdater
    {
        private readonly CppProject _project;

        public CppProjectUpdater(EnvDTE.Project project)
        {
            _project = new CppProject((VCProject)project.Object);
        }

        /// <summary>
        /// Adds to stdafx.h the include of each selected component that it lacks.
        /// </summary>
        public void Update(CppComponentLoader loader)
        {
            string stdafx = _project.ReadStdafx();
            foreach (CppComponent component in loader.AllComponents)
            {
                if (component.IsSelected && !stdafx.Contains(component.Include))
                    stdafx += component.Include + Environment.NewLine;
            }
            File.WriteAllText(_project.StdafxPath, stdafx);
        }
    }
}
