using System.IO;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Xsl;

namespace NationalInstruments.VSDesigner.Utilities
{
    /// <summary>
    /// Generates files from XSLT templates with the parameters added.
    /// </summary>
    public class XslProcessor
    {
        private readonly XsltArgumentList _arguments = new XsltArgumentList();

        public void AddParam(string name, string value)
        {
            _arguments.AddParam(name, "", value);
        }

        /// <summary>
        /// Transforms the data file, or an empty document when it is null, and writes the result.
        /// </summary>
        public void GenerateFileFromTemplate(string dataFile, string template, string output)
        {
            XslCompiledTransform transform = new XslCompiledTransform();
            transform.Load(template);
            IXPathNavigable data = dataFile == null ? (IXPathNavigable)new XmlDocument() : new XPathDocument(dataFile);
            using (StreamWriter writer = new StreamWriter(output))
            {
                transform.Transform(data, _arguments, writer);
            }
        }
    }
}
