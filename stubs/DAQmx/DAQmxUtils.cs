// Stand-in for the DAQmx driver's task store (a device driver, not rebuilt here): global tasks are
// the "<name>.task" files in the folder that the DAQMX_TASKS environment variable names.
using System;
using System.IO;

namespace NationalInstruments.DAQmx.Common
{
    /// <summary>
    /// Queries the global tasks of the driver.
    /// </summary>
    public sealed class DAQmxUtils
    {
        public enum QueryType { Task }

        private const string TaskExtension = ".task";

        private DAQmxUtils() { }

        /// <summary>
        /// The folder of the global tasks, the current folder when DAQMX_TASKS is not set.
        /// </summary>
        private static string TaskFolder
        {
            get { return Environment.GetEnvironmentVariable("DAQMX_TASKS") ?? "."; }
        }

        /// <summary>
        /// Sorted names of the items of the type whose names match the filter (all when null).
        /// </summary>
        public static string[] GetList(QueryType type, string filter)
        {
            string[] files = Directory.GetFiles(TaskFolder, (filter ?? "*") + TaskExtension);
            string[] names = new string[files.Length];
            for (int i = 0; i < files.Length; i++)
                names[i] = Path.GetFileNameWithoutExtension(files[i]);
            Array.Sort(names, StringComparer.OrdinalIgnoreCase);
            return names;
        }

        /// <summary>
        /// The id by which MxwTask loads the named global task.
        /// </summary>
        public static string GetTaskID(string name)
        {
            return Path.Combine(TaskFolder, name + TaskExtension);
        }
    }
}
