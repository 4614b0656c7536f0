using System.IO;

namespace NationalInstruments.DAQmx.Common
{
    /// <summary>
    /// The content of an .mxb file: the blob of a DAQmx task.
    /// </summary>
    public class MxbFileData
    {
        public byte[] Blob { get; set; }

        public void WriteFile(string path)
        {
            File.WriteAllBytes(path, Blob);
        }

        public void ReadFile(string path)
        {
            Blob = File.ReadAllBytes(path);
        }
    }
}
