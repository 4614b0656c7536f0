using System.Collections.Generic;
using System.Xml;
using NationalInstruments.VSDesigner.Wizards;

namespace NationalInstruments.Cpp.Common
{
    /// <summary>
    /// The components that Templates/Components.xml lists, with their dependencies.
    /// </summary>
    public class CppComponentLoader
    {
        private readonly List<CppComponent> _allComponents = new List<CppComponent>();

        public CppComponentLoader()
        {
            XmlDocument document = new XmlDocument();
            document.Load(VsAddNewItemWizard.TemplateDir + "Components.xml");
            Dictionary<string, CppComponent> byName = new Dictionary<string, CppComponent>();
            foreach (XmlElement element in document.DocumentElement.SelectNodes("Component"))
            {
                CppComponent component = new CppComponent(element.GetAttribute("Name"), element.GetAttribute("Header"));
                byName[component.Name] = component;
                _allComponents.Add(component);
            }
            foreach (XmlElement element in document.DocumentElement.SelectNodes("Component/Dependency"))
                byName[((XmlElement)element.ParentNode).GetAttribute("Name")].Dependencies.Add(byName[element.GetAttribute("Name")]);
        }

        public List<CppComponent> AllComponents
        {
            get { return _allComponents; }
        }
    }
}
