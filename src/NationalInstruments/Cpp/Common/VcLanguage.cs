using System.Text;

namespace NationalInstruments.Cpp.Common
{
    /// <summary>
    /// Rules of the C++ language for generated names.
    /// </summary>
    public sealed class VcLanguage
    {
        private VcLanguage() { }

        /// <summary>
        /// Keeps only ASCII letters, digits and underscores, so "C My-Task 1" becomes "CMyTask1";
        /// an empty name yields an empty string.
        /// </summary>
        public static string CreateSafeName(string name)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < name.Length; i++)
            {
                char c = name[i];
                if (((c >= 'A' && c <= 'Z') || (c >= 'a' && c <= 'z')) || (c == '_' || (c >= '0' && c <= '9')))
                {
                   sb.Append(c);
                }
            }
            return sb.ToString();
        }
    }
}
