// Stand-in for Visual Studio starting an add-item wizard (the host program, not rebuilt here).
using System;
using System.IO;
using System.Runtime.InteropServices;
using EnvDTE;
using NationalInstruments.Cpp.DAQmxAssistantWizards;

namespace VsHost
{
    public static class Program
    {
        /// <summary>
        /// VsHost &lt;project folder&gt; &lt;.vsz file&gt; &lt;item name&gt;
        /// </summary>
        [STAThread]
        public static int Main(string[] args)
        {
            if (args.Length != 3)
            {
                Console.Error.WriteLine("usage: VsHost <project folder> <.vsz file> <item name>");
                return 2;
            }
            wizardResult result = Run(args[0], args[1], args[2]);
            Console.WriteLine(result);
            return result == wizardResult.wizardResultSuccess ? 0 : 1;
        }

        /// <summary>
        /// Runs the wizard that the .vsz file names on the project folder, with the .vsz file's
        /// Param lines, as Visual Studio runs an add-item wizard.
        /// </summary>
        public static wizardResult Run(string folder, string vszFile, string itemName)
        {
            string progId = null;
            System.Collections.ArrayList customParams = new System.Collections.ArrayList();
            foreach (string line in File.ReadAllLines(vszFile))
            {
                if (line.StartsWith("Wizard="))
                    progId = line.Substring("Wizard=".Length);
                else if (line.StartsWith("Param="))
                    customParams.Add(line.Substring("Param=".Length));
            }
            IDTWizard wizard = null;
            foreach (Type type in typeof(AddDAQmxUserCodeWizard).Assembly.GetTypes())
            {
                ProgIdAttribute attribute = (ProgIdAttribute)Attribute.GetCustomAttribute(type, typeof(ProgIdAttribute));
                if (attribute != null && attribute.Value == progId)
                    wizard = (IDTWizard)Activator.CreateInstance(type);
            }
            HostDte dte = new HostDte(folder);
            object[] contextParams = { Constants.vsWizardAddItem, dte.Project.Name, dte.Project.ProjectItems,
                Path.GetFullPath(folder), itemName };
            object[] custom = customParams.ToArray();
            wizardResult result = wizardResult.wizardResultFailure;
            wizard.Execute(Dispatcher.Create<DTE>(dte), IntPtr.Zero, ref contextParams, ref custom, ref result);
            return result;
        }
    }
}
