using System;
using System.IO;
using Microsoft.VisualStudio.VCProjectEngine;

namespace NationalInstruments.Cpp.Common
{
    /// <summary>
    /// A C++ project and the components that its stdafx.h includes.
    /// </summary>
    public class CppProject
    {
        private readonly VCProject _project;

        public CppProject(VCProject project)
        {
            _project = project;
        }

        internal string StdafxPath
        {
            get { return Path.Combine(_project.ProjectDirectory, "stdafx.h"); }
        }

        /// <summary>
        /// The text of stdafx.h; empty when the project has none.
        /// </summary>
        internal string ReadStdafx()
        {
            return File.Exists(StdafxPath) ? File.ReadAllText(StdafxPath) : "";
        }

        /// <summary>
        /// All components, each selected where stdafx.h already includes it.
        /// </summary>
        public CppComponentLoader GetComponents()
        {
            CppComponentLoader loader = new CppComponentLoader();
            string stdafx = ReadStdafx();
            foreach (CppComponent component in loader.AllComponents)
                component.IsSelected = stdafx.Contains(component.Include);
            return loader;
        }
    }
}
