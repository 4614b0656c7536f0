namespace NationalInstruments.VSDesigner.Utilities
{
    /// <summary>
    /// String helpers for generated names.
    /// </summary>
    public sealed class StringUtil
    {
        private StringUtil() { }

        public static string RemoveSpace(string text)
        {
            return text.Replace(" ", "");
        }
    }
}
