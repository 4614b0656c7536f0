using System.Collections.Generic;

namespace NationalInstruments.Cpp.Common
{
    /// <summary>
    /// A C++ library component: the header that a project includes to use it, and the components
    /// it needs.
    /// </summary>
    public class CppComponent
    {
        private readonly List<CppComponent> _dependencies = new List<CppComponent>();

        public CppComponent(string name, string header)
        {
            Name = name;
            Include = "#include \"" + header + "\"";
        }

        public string Name { get; private set; }

        /// <summary>
        /// The include line that the component brings into stdafx.h.
        /// </summary>
        public string Include { get; private set; }

        public bool IsSelected { get; set; }

        public List<CppComponent> Dependencies
        {
            get { return _dependencies; }
        }
    }
}
