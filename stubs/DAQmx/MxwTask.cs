// Stand-in for the DAQmx driver's task object (a device driver, not rebuilt here): a task's blob is
// its configuration text, one "key=value" line a setting, for example "channel=Dev1/ai0".
using System;
using System.Collections.Specialized;
using System.IO;
using System.Text;

namespace NationalInstruments.DAQmx.Common
{
    /// <summary>
    /// A DAQmx task loaded from the global tasks or from a blob.
    /// </summary>
    public class MxwTask : IDisposable
    {
        public enum TaskStyle { DAQmxAssistant }
        public enum CodeStyle { mstudioExampleCodeStyle }

        private byte[] _blob;

        /// <summary>
        /// Loads the global task with the id that DAQmxUtils.GetTaskID gives.
        /// </summary>
        public MxwTask(string id, TaskStyle style)
        {
            _blob = File.ReadAllBytes(id);
        }

        public MxwTask(byte[] blob)
        {
            _blob = blob;
        }

        public byte[] GetBlob()
        {
            return _blob;
        }

        /// <summary>
        /// Names the template folder for the code style and project type, and adds one substitution
        /// a setting of the task: its values, joined by ", ", under the setting's key.
        /// </summary>
        public void GetExampleCodeInfo(CodeStyle style, string projectType, string className, string taskName,
            object options, out string dirName, StringDictionary substitutions)
        {
            dirName = Path.Combine(style.ToString(), projectType) + Path.DirectorySeparatorChar;
            foreach (string line in Encoding.UTF8.GetString(_blob).Split('\n'))
            {
                int index = line.IndexOf('=');
                if (index <= 0)
                    continue;
                string key = line.Substring(0, index).Trim();
                string value = line.Substring(index + 1).Trim();
                substitutions[key] = substitutions.ContainsKey(key) ? substitutions[key] + ", " + value : value;
            }
        }

        public void Dispose()
        {
            _blob = null;
        }
    }
}
